/*
 * XML edit model for an ExactOnline element with a single termID attribute; the setter stores the
 * new value first and then calls PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "ExactOnline")]
    public class ExactOnline : BaseEditModel
    {
        string termId;

        [XmlAttribute(AttributeName = "termID")]
        public string TermID
        {
            get => termId;
            set
            {
                termId = value;
                PropertyChange();
            }
        }
    }
}
