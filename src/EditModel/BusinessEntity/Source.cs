/*
 * Describes where a field's value comes from and how it gets a default. An identifier is either a
 * dynamic string or a method call, chosen by identifierType, and a default value is either a
 * string or a method call, chosen by defaultValueType. Every setter stores its value and calls
 * PropertyChange. The Specified properties keep default or empty values out of the XML.
 * ShouldSerializ tells whether any of the chosen sources actually holds something.
 */
using Newtonsoft.Json;
using Silver.Models.Actions;
using Silver.Models.Enums;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Source")]
    public class Source : BaseEditModel
    {
        private string basementDomain;
        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }

        private string basementDomainIdentifier;
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }

        private string identifier;
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get => identifier;
            set
            {
                identifier = value;
                PropertyChange();
            }
        }

        private string dynamicIdentifier;
        [XmlAttribute(AttributeName = "dynamicIdentifier")]
        public string DynamicIdentifier
        {
            get => dynamicIdentifier;
            set
            {
                dynamicIdentifier = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Checks for a non-empty value. Both null and "" are omitted.
        /// </summary>
        [JsonIgnore]
        public bool DynamicIdentifierSpecified => DynamicIdentifier != null && DynamicIdentifier.Length > 0;


        /// <summary>
        /// Defaults to "dynamic", which is also the value left out of the XML.
        /// </summary>
        string identifierType = "dynamic";
        [XmlAttribute(AttributeName = "identifierType")]
        public string IdentifierType
        {
            get => identifierType;
            set
            {
                identifierType = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The default "dynamic" is not written. Reading XML without the attribute keeps the field
        /// at "dynamic", so the value round-trips. Any other value, such as "method", is written.
        /// </summary>
        [JsonIgnore]
        public bool IdentifierTypeSpecified => IdentifierType == "dynamic" ? false : true;


        private MethodCallerAction identifierMethod;
        [XmlElement(ElementName = "IdentifierMethod")]
        public MethodCallerAction IdentifierMethod
        {
            get => identifierMethod;
            set
            {
                identifierMethod = value;
                PropertyChange();
            }
        }

        private string defaultValue;
        [XmlAttribute(AttributeName = "defaultValue")]
        public string DefaultValue
        {
            get => defaultValue;
            set
            {
                defaultValue = value;
                PropertyChange();
            }
        }

        private string defaultValueType;
        [XmlAttribute(AttributeName = "defaultValueType")]
        public string DefaultValueType
        {
            get => defaultValueType;
            set
            {
                defaultValueType = value;
                PropertyChange();
            }
        }

        private MethodCallerAction defaultValueMethod;
        [XmlElement(ElementName = "DefaultValueMethod")]
        public MethodCallerAction DefaultValueMethod
        {
            get => defaultValueMethod;
            set
            {
                defaultValueMethod = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Has no Specified companion, so it is written even when false.
        /// </summary>
        private bool defaultOnLoad;
        [XmlAttribute(AttributeName = "defaultOnLoad")]
        public bool DefaultOnLoad
        {
            get => defaultOnLoad;
            set
            {
                defaultOnLoad = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The backing field is named addNew, while the property and attribute are OnAddNew and
        /// onAddNew. It has no Specified companion, so false is written too.
        /// </summary>
        private bool addNew;
        [XmlAttribute(AttributeName = "onAddNew")]
        public bool OnAddNew
        {
            get => addNew;
            set
            {
                addNew = value;
                PropertyChange();
            }
        }

        private bool update;
        [XmlAttribute(AttributeName = "onUpdate")]
        public bool OnUpdate
        {
            get => update;
            set
            {
                update = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool OnUpdateSpecified => update == true;

        private bool isSignature;
        [XmlAttribute(AttributeName = "isSignature")]
        public bool IsSignature
        {
            get => isSignature;
            set
            {
                isSignature = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool IsSignatureSpecified => isSignature == true;

        /// <summary>
        /// Checks the default and the identifier in that order, each by the branch its type
        /// selects. A type of "dynamic" requires a non-empty string, and any other type, including
        /// null, requires a non-null method. For example, with defaultValueType null,
        /// defaultValueMethod null, identifierType "dynamic" and dynamicIdentifier "x", the result
        /// is true. A freshly constructed Source returns false.
        /// </summary>
        internal bool ShouldSerializ()
        {
            if (defaultValueType == "dynamic")
            {
                if (!string.IsNullOrEmpty(defaultValue))
                {
                    return true;
                }
            }
            else
            {
                if (defaultValueMethod != null)
                {
                    return true;
                }
            }

            if (identifierType == "dynamic")
            {
                if (!string.IsNullOrEmpty(dynamicIdentifier))
                {
                    return true;
                }
            }
            else
            {
                if (identifierMethod != null)
                {
                    return true;
                }
            }

            return false;
        }
        
    }
}
