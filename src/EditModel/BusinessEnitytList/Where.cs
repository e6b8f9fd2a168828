/*
 * Maps a Where element holding one Append child, the same shape as OrderBy.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "Where")]
    public class Where
    {

        [XmlElement(ElementName = "Append")]
        public Append Append { get; set; }
    }
}
