/*
 * XML edit model for one print definition. Its child elements are constraints, save and mail
 * actions, exports and a navigation URL, and its attributes include name, template, description
 * and a basement domain. Child objects go through SetValue. Every string attribute is stored and
 * then passed to the parameterless PropertyChange with no comparison to the old value, so
 * PropertyChange runs even when the same value is assigned again. All fields start null, so any
 * element or attribute missing from the XML reads back as null rather than empty.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Silver.Models.Navigation;

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    [XmlRoot(ElementName="Print")]
    public class Print : BaseEditModel
    {
        Constraints constraints;
        SaveAction saveAction;
        MailAction mailAction;
        Exports exports;
        NewNavigationUrl navigateUrl;
        string basementDomain;
        string basementDomainIdentifier;
        string name;
        string uiName;
        string linkedList;
        string template;
        string description;
        string printToPdf;
        string notAvailableMessage;
        string visible;

        [XmlElement(ElementName = "Constraints")]
        public Constraints Constraints
        {
            get => constraints;
            set => SetValue(ref constraints, value);
        }

        [XmlElement(ElementName = "SaveAction")]
        public SaveAction SaveAction
        {
            get => saveAction;
            set => SetValue(ref saveAction, value);
        }

        [XmlElement(ElementName = "MailAction")]
        public MailAction MailAction
        {
            get => mailAction;
            set => SetValue(ref mailAction, value);
        }

        [XmlElement(ElementName = "Exports")]
        public Exports Exports
        {
            get => exports;
            set => SetValue(ref exports, value);
        }

        /// <summary>
        /// Serializes as a nested NavigateUrl element holding a NewNavigationUrl, unlike the URL
        /// strings that ExtendedMethod keeps as attributes.
        /// </summary>
        [XmlElement(ElementName = "NavigateUrl")]
        public NewNavigationUrl NavigateUrl
        {
            get => navigateUrl;
            set => SetValue(ref navigateUrl, value);
        }
        [XmlAttribute(AttributeName="basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// BasementDomain and BasementDomainIdentifier are independent attributes; setting one
        /// neither clears nor checks the other.
        /// </summary>
        [XmlAttribute(AttributeName="basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="name")]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="uiName")]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="linkedList")]
        public string LinkedList
        {
            get => linkedList;
            set
            {
                linkedList = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="template")]
        public string Template
        {
            get => template;
            set
            {
                template = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="description")]
        public string Description
        {
            get => description;
            set
            {
                description = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The attribute is named printToPDF with uppercase PDF, matching the property rather than
        /// the field; the value is kept as text and is not parsed as a bool.
        /// </summary>
        [XmlAttribute(AttributeName="printToPDF")]
        public string PrintToPDF
        {
            get => printToPdf;
            set
            {
                printToPdf = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="notAvailableMessage")]
        public string NotAvailableMessage
        {
            get => notAvailableMessage;
            set
            {
                notAvailableMessage = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Kept as text and not interpreted by this model; an absent attribute leaves it null
        /// rather than false.
        /// </summary>
        [XmlAttribute(AttributeName="visible")]
        public string Visible
        {
            get => visible;
            set
            {
                visible = value;
                PropertyChange();
            }
        }
    }
}
