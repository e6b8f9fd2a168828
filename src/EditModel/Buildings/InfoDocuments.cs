/*
 * XML wrapper for an InfoDocuments element that binds a single InfoDocument child rather than a
 * list.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "InfoDocuments")]
    public class InfoDocuments : BaseEditModel
    {
        private InfoDocument infoDocument;

        [XmlElement(ElementName = "InfoDocument")]
        public InfoDocument InfoDocument
        {
            get { return infoDocument;}
            set { infoDocument = value; PropertyChange(); }
        }
    }
}
