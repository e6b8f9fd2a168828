/*
 * Holds a field's validation settings: a basement domain and identifier, a required-field flag or
 * method, and server-side validation with its method, function name and error message. Every
 * setter stores its value and calls PropertyChange. The Specified properties keep an empty
 * RequiredField and a false ServerValidation out of the XML. ShouldSerializ reports whether any of
 * these settings is set.
 */
using Newtonsoft.Json;
using Silver.Models.Actions;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Validators")]
    public class Validators : BaseEditModel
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

        private string requiredField;
        [XmlAttribute(AttributeName = "requiredField")]
        public string RequiredField
        {
            get => requiredField;
            set
            {
                requiredField = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Checks for a non-empty value. Null and "" are omitted, but "false" is written.
        /// </summary>
        [JsonIgnore]
        public bool RequiredFieldSpecified => RequiredField != null && RequiredField.Length > 0;



        private MethodCallerAction requiredFieldMethod;
        [XmlElement(ElementName = "RequiredFieldMethod")]
        public MethodCallerAction RequiredFieldMethod
        {
            get => requiredFieldMethod;
            set
            {
                requiredFieldMethod = value;
                PropertyChange();
            }
        }

        private bool serverValidation;
        [XmlAttribute(AttributeName = "serverValidation")]
        public bool ServerValidation
        {
            get => serverValidation;
            set
            {
                serverValidation = value;
                PropertyChange();                
            }
        }

        private MethodCallerAction serverValidationMethod;
        [XmlElement(ElementName = "ServerValidationMethod")]
        public MethodCallerAction ServerValidationMethod
        {
            get => serverValidationMethod;
            set
            {
                serverValidationMethod = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool ServerValidationSpecified => serverValidation == true;


        private string serverValidationFunction;
        [XmlAttribute(AttributeName = "serverValidationFunction")]
        public string ServerValidationFunction
        {
            get => serverValidationFunction;
            set
            {
                serverValidationFunction = value;
                PropertyChange();
            }
        }

        private string serverValidationErrorMessage;
        [XmlAttribute(AttributeName = "serverValidationErrorMessage")]
        public string ServerValidationErrorMessage
        {
            get => serverValidationErrorMessage;
            set
            {
                serverValidationErrorMessage = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// Returns false only when BasementDomain, BasementDomainIdentifier,
        /// ServerValidationFunction and ServerValidationErrorMessage are null, ServerValidation is
        /// false, and RequiredField is anything but exactly "true". RequiredFieldMethod and
        /// ServerValidationMethod are not checked. For example, RequiredField = "yes" with
        /// everything else unset gives false, while RequiredField = "true" gives true.
        /// </summary>
        internal bool ShouldSerializ()
        {
            if(BasementDomain == null && BasementDomainIdentifier == null && RequiredField != "true" && ServerValidation == false && ServerValidationFunction == null && ServerValidationErrorMessage == null)
            {
                return false;
            }
            return true;
        }
    }
}
