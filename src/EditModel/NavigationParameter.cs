/*
 * Holds one name/value pair of a navigation URL plus optional entity details, with setters raising
 * property changes. In XML the name attribute is written through FullName with a "BusinessEntity:"
 * prefix, while Value is written unchanged.
 */
using System.Xml.Serialization;


namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "Parameter")]
    public class NavigationParameter : BaseEditModel
    {
        private string name = "";
        private string value = "";
        private string basementDomain;
        private string basementDomainIdentifier;
        private string propertyName;
        private string newPropertyValue;

        public string Name
        {
            get
            { return name; }
            set
            {
                // PropertyChange runs before the field is assigned, so at that moment the old name
                // is still stored.
                if (ShouldNotifyChange(name, value))
                {
                    PropertyChange();
                }
                name = value;
            }
        }

        [XmlIgnore]
        public string BusinessEntityName
        {
            get;
            set;
        }

        /// <summary>
        /// Not marked XmlIgnore, so it is serialized as a child element; SetParameteValues places
        /// it before the dot in stored values.
        /// </summary>
        public string BaseEntityName
        {
            get;
            set;
        }


        [XmlAttribute(AttributeName = "name")]
        public string FullName
        {
            get
            {
                if (name != null)
                {
                    return $"BusinessEntity:{name}";
                }
                return null;
            }
            // Removes every occurrence of the prefix, so "BusinessEntity:Controller" sets Name to
            // "Controller". Null is ignored, and because the Name setter is bypassed, no change is
            // raised.
            set
            {
                if (value != null)
                {
                    name = value.Replace("BusinessEntity:", "");
                }
            }
        }

        [XmlAttribute(AttributeName = "value")]
        public string Value
        {
            get
            { return value; }
            set
            {
                // As with Name, the notification comes before the new value is stored.
                if (ShouldNotifyChange(this.value, value))
                {
                    PropertyChange();
                }
                this.value = value;
            }
        }

        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get { return basementDomain; }
            set { basementDomain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get { return basementDomainIdentifier; }
            set { basementDomainIdentifier = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "propertyName")]
        public string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "newPropertyValue")]
        public string NewPropertyValue
        {
            get { return newPropertyValue; }
            set { newPropertyValue = value; PropertyChange(); }
        }
    }
}
