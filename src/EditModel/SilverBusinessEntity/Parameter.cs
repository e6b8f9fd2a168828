/*
 * Holds a name/value pair as two string XML attributes on a Parameter element. Each setter stores
 * its field and then calls PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "Parameter")]
    public class Parameter : BaseEditModel
    {
        private string name;

        private string value;

        [XmlAttribute(AttributeName="name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="value")]
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {

                // this.value is the backing field, while the bare value is the setter's incoming
                // argument.
                this.value = value;
                PropertyChange();
            }
        }
    }
}
