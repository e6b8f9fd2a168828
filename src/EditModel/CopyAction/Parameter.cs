/*
 * XML edit model for a name-value pair; both strings default to empty and report their old and new
 * values before being stored.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Parameter")]
    public class Parameter : BaseEditModel
    {
        private string name = "";
        private string value = "";


        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                PropertyChange(nameof(name), name, value);
                name = value;
            }
        }
        [XmlAttribute(AttributeName = "value")]
        public string Value
        {
            // A getter has no implicit value parameter, so this reads the field; in the setter,
            // value is the incoming argument and this.value is the field.
            get => value;
            set
            {
                PropertyChange(nameof(value), this.value, value);
                this.value = value;
            }
        }
    }
}
