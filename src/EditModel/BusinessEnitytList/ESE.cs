/*
 * Maps an ESE element that carries only a QueryExtensions child element.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "ESE")]
    public class ESE
    {
        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions { get; set; }
    }
}
