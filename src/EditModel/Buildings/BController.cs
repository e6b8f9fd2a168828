/*
 * XML model of one Controller element: an optional Security child and the controllerName, uiName,
 * alternateURL, active and target attributes. Each setter assigns the field before calling
 * PropertyChange from BaseEditModel, and Controllers holds a list of these.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Controller")]
    public class BController : BaseEditModel
    {
        private BSecurity security;
        /// <summary>
        /// Starts as an empty string instead of null, so ControllerName reads as empty on a new
        /// instance until a value is set or deserialized.
        /// </summary>
        private string controllerName = "";
        private string uiName;
        private string alternateUrl;
        private string active;
        private string target;

        [XmlElement(ElementName = "Security")]
        public BSecurity Security
        {
            get { return security; }
            set
            {
                security = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get { return uiName; }
            set
            {
                uiName = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "controllerName")]
        public string ControllerName
        {
            get { return controllerName; }
            set
            {
                controllerName = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "alternateURL")]
        public string AlternateURL
        {
            get { return alternateUrl; }
            set
            {
                alternateUrl = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Active is kept as text, not bool, so the XML attribute is stored exactly as written,
        /// without parsing.
        /// </summary>
        [XmlAttribute(AttributeName = "active")]
        public string Active
        {
            get { return active; }
            set
            {
                active = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get { return target; }
            set { target = value; PropertyChange(); }
        }
    }
}
