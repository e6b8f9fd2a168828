/*
 * Editable, XML-serializable description of one extended method: its Security, Method and Domain
 * child elements, success and failure navigation, and button display options such as icon, style
 * and inline placement. Two setter styles are used. Child objects and the two URL strings go
 * through the base SetValue(ref field, value). Every other property stores the value and then
 * calls the parameterless PropertyChange, so the field already holds the new value when that call
 * runs. Apart from Security, which starts as an empty instance, fields start at their type
 * defaults, so absent XML attributes leave strings null and flags false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Silver.Models.Navigation;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "ExtendedMethod")]
    public class ExtendedMethod : BaseEditModel
    {
        /// <summary>
        /// Created up front, so Security is non-null even when the XML has no Security element;
        /// Method, Domain and the URL objects stay null in that case.
        /// </summary>
        Security security = new Security();
        Method method;
        Domain domain;
        NewNavigationUrl successUrl;
        NewNavigationUrl failureUrl;
        string name;
        string uiName;
        string accessKey;
        bool inline;
        bool updatePermissionsRequired;
        string executeConfirmation;
        bool batchExecutionAllowed;
        string successMessage;
        string failureMessage;
        bool iconOnly;
        string icon;
        string buttonStyle;
        bool iconFirst;
        string successUrlString;
        string failureUrlString;

        [XmlElement(ElementName = "Security")]
        public Security Security
        {
            get => security;
            set => SetValue(ref security, value);
        }

        [XmlElement(ElementName = "Method")]
        public Method Method
        {
            get => method;
            set => SetValue(ref method, value);
        }

        [XmlElement(ElementName = "Domain")]
        public Domain Domain
        {
            get => domain;
            set => SetValue(ref domain, value);
        }

        /// <summary>
        /// The obsolete SuccessUrl element and the SuccessUrlString attribute below use separate
        /// fields; setting one leaves the other unchanged.
        /// </summary>
        [Obsolete]
        [XmlElement(ElementName = "SuccessUrl")]
        public NewNavigationUrl SuccessUrl
        {
            get => successUrl;
            set => SetValue(ref successUrl, value);
        }
        [XmlAttribute("successUrlString")]
        public string SuccessUrlString
        {
            get => successUrlString;
            set => SetValue(ref successUrlString, value);
        }

        /// <summary>
        /// Stored independently of FailureUrlString, in the same way SuccessUrl is kept apart from
        /// SuccessUrlString.
        /// </summary>
        [XmlElement(ElementName = "FailureUrl")]
        [Obsolete]
        public NewNavigationUrl FailureUrl
        {
            get => failureUrl;
            set => SetValue(ref failureUrl, value);
        }
        [XmlAttribute("failureUrlString")]
        public string FailureUrlString
        {
            get => failureUrlString;
            set => SetValue(ref failureUrlString, value);
        }

        /// <summary>
        /// Name and UiName are plain attributes with no validation; null is accepted, and
        /// XmlSerializer writes a string attribute only when it is non-null.
        /// </summary>
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// With no Xml attribute, XmlSerializer writes SuccessMessage, and FailureMessage below, as
        /// child elements named after the property rather than as attributes.
        /// </summary>
        public string SuccessMessage
        {
            get => successMessage;
            set
            {
                successMessage = value;
                PropertyChange();
            }
        }
        public string FailureMessage
        {
            get => failureMessage;
            set
            {
                failureMessage = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "accessKey")]
        public string AccessKey
        {
            get => accessKey;
            set
            {
                accessKey = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "inline")]
        public bool Inline
        {
            get => inline;
            set
            {
                inline = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="iconOnly")]
        public bool IconOnly
        {
            get => iconOnly;
            set
            {
                iconOnly = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="iconFirst")]
        public bool IconFirst
        {
            get => iconFirst;
            set
            {
                iconFirst = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="icon")]
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="buttonStyle")]
        public string ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="updatePermissionsRequired")]
        public bool UpdatePermissionsRequired
        {
            get => updatePermissionsRequired;
            set
            {
                updatePermissionsRequired = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Kept as free text with no check, so an empty or null confirmation is stored exactly as
        /// given.
        /// </summary>
        [XmlAttribute(AttributeName="executeConfirmation")]
        public string ExecuteConfirmation
        {
            get => executeConfirmation;
            set
            {
                executeConfirmation = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Stored as a plain flag; nothing in this model checks it against Inline,
        /// UpdatePermissionsRequired or the other options.
        /// </summary>
        [XmlAttribute(AttributeName="batchExecutionAllowed")]
        public bool BatchExecutionAllowed
        {
            get => batchExecutionAllowed;
            set
            {
                batchExecutionAllowed = value;
                PropertyChange();
            }
        }
    }
}
