/*
 * Describes one constraint: a property name, operator, value and data type as attributes, plus two
 * SilverParameter children created in the constructor. String setters come in two styles. Some
 * pass the field name with the old and new values to PropertyChange. Others ask ShouldNotifyChange
 * whether to report and only then call PropertyChange. In both, the notification call comes before
 * the assignment, so the field still holds the old value when it is made.
 */
using Silver.Models.SilverModels;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Constraint")]
    public class ConstraintEditModel : BaseEditModel
    {
        public ConstraintEditModel()
        {
            PropertyParameter = new SilverParameter();
            PropertyValueParameter = new SilverParameter();
        }
        [XmlAttribute(AttributeName = "basementDomain")]
        [DefaultValue("")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                // Passes nameof(basementDomain), the lowercase field name rather than the property
                // name, with the old and new value. The call must precede the assignment, or the
                // old and new values would be the same.
                PropertyChange(nameof(basementDomain), basementDomain, value);
                basementDomain = value;
            }
        }

        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        [DefaultValue("")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                PropertyChange(nameof(basementDomainIdentifier), basementDomainIdentifier, value);
                basementDomainIdentifier = value;
            }
        }

        [XmlAttribute(AttributeName = "propertyName")]
        [DefaultValue("")]
        public string PropertyName
        {
            get => propertyName;
            set
            {
                // The assignment below runs whether or not the change is reported; only the
                // notification depends on ShouldNotifyChange's answer for the old and new values.
                if (ShouldNotifyChange(propertyName, value))
                {
                    PropertyChange();
                }

                propertyName = value;
            }
        }

        [XmlElement(ElementName = "PropertyValueParameter")]
        public SilverParameter PropertyValueParameter
        {
            get => propertyValueParameter;
            set { SetValue(ref propertyValueParameter, value); }
        }

        [XmlElement(ElementName = "PropertyParameter")]
        public SilverParameter PropertyParameter
        {
            get => propertyParameter;
            set
            {
                SetValue(ref propertyParameter, value);
            }
        }


        /// <summary>
        /// No DefaultValue here, so operator is always written; its field starts at EQ.
        /// </summary>
        [XmlAttribute(AttributeName = "operator")]
        public string Operator
        {
            get => @operator;
            set
            {
                if (ShouldNotifyChange(@operator, value))
                {
                    PropertyChange();
                }

                @operator = value;
            }
        }

        [XmlAttribute(AttributeName = "propertyValue")]
        [DefaultValue("")]
        public string PropertyValue
        {
            get => propertyValue;
            set
            {
                if (ShouldNotifyChange(propertyValue, value))
                {
                    PropertyChange();
                }

                propertyValue = value;
            }
        }

        [XmlAttribute(AttributeName = "dataType")]
        public string DataType
        {
            get => dataType;
            set
            {
                if (ShouldNotifyChange(dataType, value))
                {
                    PropertyChange();
                }

                dataType = value;
            }
        }

        [XmlAttribute(AttributeName = "paramValue")]
        [DefaultValue("")]
        public string ParamValue
        {
            get => paramValue;
            set
            {
                PropertyChange(nameof(paramValue), paramValue, value);
                paramValue = value;
            }
        }
        /// <summary>
        /// Has no Xml attribute, so XmlSerializer writes it as a Result child element, and
        /// DefaultValue(false) means only a true value appears.
        /// </summary>
        [DefaultValue(false)]
        public bool Result { get; set; }

        /// <summary>
        /// Empty-string initializers match the DefaultValue("") attributes, so string attributes
        /// left untouched are left out of the XML.
        /// </summary>
        private string basementDomain = "";
        private string basementDomainIdentifier = "";

        private string propertyName = "";

        private SilverParameter propertyValueParameter;
        private SilverParameter propertyParameter;

        private string @operator = "EQ";

        private string propertyValue = "";
        private string dataType = "string";
        private string paramValue = "";
    }
}
