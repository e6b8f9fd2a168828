/*
 * Holds one name and value pair mapped to the name and value attributes of a Parameter element.
 * Each setter stores the value and then calls PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "Parameter")]
    public class Parameter : BaseEditModel
    {


        private string name;

        private string value;

        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "value")]
        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                // this.value is needed because the setter's implicit value parameter hides the
                // field of the same name.
                this.value = value;
                PropertyChange();
            }
        }
    }
}
