/*
 * Holds the function, domain and identifier strings that are written as attributes of a menu's
 * Security element.
 */
using Silver.Models.EditModel;
using System.Xml.Serialization;

namespace Silver.Models.SilverMenus
{
    public class SilverMenuSecurity : BaseEditModel
    {
        private string function;
        private string domain;
        private string identifier;

        /// <summary>
        /// These setters assign the field directly, without SetValue or PropertyChange, so edits to
        /// these values are not reported through the base class.
        /// </summary>
        [XmlAttribute(AttributeName = "function")]
        public string Function
        {
            get { return function; }
            set { function = value; }
        }

        [XmlAttribute(AttributeName = "domain")]
        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }
    }
}
