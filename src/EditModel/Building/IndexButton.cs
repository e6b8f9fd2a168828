/*
 * Maps IndexButtons XML to a list of IndexButton entries for XmlSerializer. Each entry has an
 * optional Security element and string attributes for its label, tooltip, target controller or
 * alternate URL, icon and flags.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{
    [XmlRoot(ElementName = "IndexButton")]
    public class IndexButton {

        [XmlElement(ElementName = "Security")]
        public Security Security { get; set; }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName { get; set; }
        [XmlAttribute(AttributeName = "tooltip")]
        public string Tooltip { get; set; }
        [XmlAttribute(AttributeName = "controllerName")]
        public string ControllerName { get; set; }
        [XmlAttribute(AttributeName = "alternateURL")]
        public string AlternateURL { get; set; }
        /// <summary>
        /// active and newWindow are read as raw text and are not converted to booleans here.
        /// </summary>
        [XmlAttribute(AttributeName = "active")]
        public string Active { get; set; }
        [XmlAttribute(AttributeName = "icon")]
        public string Icon { get; set; }
        [XmlAttribute(AttributeName = "newWindow")]
        public string NewWindow { get; set; }
    }

    [XmlRoot(ElementName = "IndexButtons")]
    public class IndexButtons
    {

        [XmlElement(ElementName = "IndexButton")]
        public List<IndexButton> IndexButton { get; set; }
    }
}
