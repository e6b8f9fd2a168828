/*
 * Holds the reply mode settings of a business entity as attributes of a ReplyModeConfiguration
 * element. ShouldSerialize reports whether any of the three string settings holds text.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "ReplyModeConfiguration")]
    public class ReplyModeConfiguration : BaseEditModel

    {
        #region Private Fields 
        /// <summary>
        /// These three strings start empty rather than null.
        /// </summary>
        private string controllerName = "";
        private string mainKeyProperty = "";
        private string inlineParentId = "";
        private bool enableInline;
        private bool enabled;
        #endregion
        #region Public Properties
        [XmlAttribute(AttributeName = "enabled")]
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "controllerName")]
        public string ControllerName
        {
            get => controllerName;
            set { controllerName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "mainKeyProperty")]
        public string MainKeyProperty
        {
            get => mainKeyProperty;
            set { mainKeyProperty = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "enableInline")]
        public bool EnableInline
        {
            get => enableInline;
            set { enableInline = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "inlineParentId")]
        public string InlineParentId
        {
            get => inlineParentId;
            set { inlineParentId = value; PropertyChange(); }
        }
        /// <summary>
        /// Concatenation treats null as empty, so null fields do not throw. Enabled and
        /// EnableInline play no part, so a configuration with only enabled set to true reports
        /// false. Example: controllerName "X" with the other two empty gives length 1 and true.
        /// </summary>
        public bool ShouldSerialize()
        {
            string val = inlineParentId + controllerName + mainKeyProperty;
            return val.Length > 0;
        }
        #endregion
    }
}
