/*
 * Maps an ESERepository element, which has the same shape as ESCRepository: a QueryExtensions
 * child and a listNameTermID text attribute.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "ESERepository")]
    public class ESERepository
    {

        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions { get; set; }
        [XmlAttribute(AttributeName = "listNameTermID")]
        public string ListNameTermID { get; set; }
    }
}
