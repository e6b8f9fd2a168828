/*
 * Stores one constraint as six string XML attributes on a Constraint element. No value is parsed
 * or checked, so the operator, value and data type are all kept as raw text. Each setter writes
 * its field and then calls the inherited PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "Constraint")]
    public class Constraint : BaseEditModel
    {
        private string basementDomain;

        private string basementDomainIdentifier;

        private string propertyName;

        /// <summary>
        /// The @ prefix lets the C# keyword operator serve as a field name. It is serialized under
        /// the XML attribute name operator.
        /// </summary>
        private string @operator;

        private string propertyValue;

        /// <summary>
        /// dataType is only stored. Nothing here converts propertyValue according to it.
        /// </summary>
        private string dataType;

        [XmlAttribute(AttributeName="basementDomain")]
        public string BasementDomain
        {
            get
            {
                return this.basementDomain;
            }
            set
            {

                this.basementDomain = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get
            {
                return this.basementDomainIdentifier;
            }
            set
            {

                this.basementDomainIdentifier = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="propertyName")]
        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
            set
            {
                this.propertyName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="operator")]
        public string Operator
        {
            get
            {
                return this.@operator;
            }
            set
            {

                this.@operator = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// PropertyValue stays a string whatever DataType says. For example, a numeric value is
        /// held as the attribute's text and is not converted to a number.
        /// </summary>
        [XmlAttribute(AttributeName="propertyValue")]
        public string PropertyValue
        {
            get
            {
                return this.propertyValue;
            }
            set
            {
                this.propertyValue = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="dataType")]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
                PropertyChange();
            }
        }
    }
}
