/*
 * Maps an ESCRepository element to its QueryExtensions child element and the listNameTermID
 * attribute, which is kept as text.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "ESCRepository")]
    public class ESCRepository
    {
        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions { get; set; }
        [XmlAttribute(AttributeName = "listNameTermID")]
        public string ListNameTermID { get; set; }
    }

}
