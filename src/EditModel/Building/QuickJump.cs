/*
 * Maps a QuickJumps XML tree for XmlSerializer. QuickJumps repeats QuickJumpGroup children, and
 * each group repeats QuickJump links, each with a url and display text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{ 
    [XmlRoot(ElementName = "QuickJump")]
    public class QuickJump
    {

        [XmlElement(ElementName = "Security")]
        public Security Security { get; set; }
        [XmlAttribute(AttributeName = "url")]
        public string Url { get; set; }
        [XmlAttribute(AttributeName = "displayValue")]
        public string DisplayValue { get; set; }
    }

    [XmlRoot(ElementName = "QuickJumpGroup")]
    public class QuickJumpGroup
    {
        /// <summary>
        /// A group and each link inside it can carry their own Security element; how the two
        /// combine is not decided in these classes.
        /// </summary>
        [XmlElement(ElementName = "Security")]
        public Security Security { get; set; }
        [XmlElement(ElementName = "QuickJump")]
        public List<QuickJump> QuickJump { get; set; }
        [XmlAttribute(AttributeName = "displayValue")]
        public string DisplayValue { get; set; }

    }

    [XmlRoot(ElementName = "QuickJumps")]
    public class QuickJumps
    {

        [XmlElement(ElementName = "QuickJumpGroup")]
        public List<QuickJumpGroup> QuickJumpGroup { get; set; }
    }
}
