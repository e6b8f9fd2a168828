/*
 * Plain XML-serializable settings for a button's text, icon placement and CSS class, with no
 * change tracking.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Silver.Models.SilverModels
{
    [XmlRoot(ElementName = "SilverButtonStyle")]
    public class SilverButtonStyle
    {
        public string ButtonText { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// XmlSerializer omits IconFirst and IconOnly while they are false.
        /// </summary>
        [DefaultValue(false)]
        public bool IconFirst { get; set; }
        [DefaultValue(false)]
        public bool IconOnly { get; set; }
        public string ButtonClass { get; set; }
    }
}
