/*
 * Maps a parameter element whose name attribute carries a "BusinessEntity:" prefix, while the
 * in-memory Name holds the bare name, and FullName converts between the two forms during
 * serialization. Value and PropertyName are marked Required for DataAnnotations validation, which
 * XmlSerializer itself does not enforce.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Parameter")]
    public class Parameter : BaseEditModel
    {
        /// <summary>
        /// name and value start as empty strings, so a new instance writes name="BusinessEntity:"
        /// and value="" rather than omitting them.
        /// </summary>
        private string? name = "";
        private string? value = "";
        private string? basementDomain;
        private string? basementDomainIdentifier;
        private string? propertyName;
        private string? newPropertyValue;

        [XmlIgnore]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }
        /// <summary>
        /// ValueObject and BaseEntityName have no XmlIgnore, so as public read-write properties
        /// they are mapped by XmlSerializer to child elements.
        /// </summary>
        public object? ValueObject { get; set; }
        [XmlIgnore]
        public string? BusinessEntityName { get; set; }
        public string? BaseEntityName { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string? FullName
        {
            get
            {
                // For example, name "Order" gives "BusinessEntity:Order", while a null name
                // returns null and the attribute is omitted.
                if (name is not null)
                {
                    return "BusinessEntity:" + name;
                }

                return null;
            }
            set
            {
                // Replace strips every occurrence, not only a leading one, so both
                // "BusinessEntity:Order" and plain "Order" store "Order". A null value is ignored,
                // and this setter never calls PropertyChange.
                if (value is not null)
                {
                    name = value.Replace("BusinessEntity:", "");
                }
            }
        }

        [XmlAttribute(AttributeName = "value")]
        [Required]
        public string? Value
        {
            get { return value; }
            // this.value is required because inside the setter the plain name value means the
            // implicit parameter, not the field.
            set { this.value = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "basementDomain")]
        public string? BasementDomain
        {
            get { return basementDomain; }
            set { basementDomain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string? BasementDomainIdentifier
        {
            get { return basementDomainIdentifier; }
            set { basementDomainIdentifier = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "propertyName")]
        [Required]
        public string? PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "newPropertyValue")]
        public string? NewPropertyValue
        {
            get { return newPropertyValue; }
            set { newPropertyValue = value; PropertyChange(); }
        }
    }
}
