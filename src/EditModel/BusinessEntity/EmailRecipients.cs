/*
 * Reads and writes a list of email recipient entries from XML. Each entry keeps its message texts
 * as child elements and its addressing and display options as attributes. The container holds the
 * entries in an ObservableCollection. Whenever that collection is replaced, the setter moves the
 * CollectionChanged subscription and the base class's tracking over to the new instance, and only
 * then marks the model changed.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// The subject, body, body-is-HTML flag and the success and failure messages are child elements
    /// rather than attributes, so their text is written as element content. The remaining settings
    /// are attributes and are left out when null.
    /// </summary>
    [XmlRoot(ElementName = "EmailRecipient")]
    public class EmailRecipient : BaseEditModel
    {
        private string? emailSubject;
        private string? emailBody;
        private string? emailBodyIsHtml;
        private string? successMessage;
        private string? failureMessage;
        private string? basementDomain;
        private string? basementDomainIdentifier;
        private string? name;
        private string? emailAddress;
        private string? exception;
        private string? showUserNotifications;
        private string? showUserErrors;
        private string? emailTemplate;

        [XmlElement(ElementName = "EmailSubject")]
        public string? EmailSubject
        {
            get { return emailSubject; }
            set { emailSubject = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "EmailBody")]
        public string? EmailBody
        {
            get { return emailBody; }
            set { emailBody = value; PropertyChange(); }
        }

        /// <summary>
        /// EmailBodyIsHtml, ShowUserNotifications and ShowUserErrors are raw strings, and nothing
        /// here parses them as booleans.
        /// </summary>
        [XmlElement(ElementName = "EmailBodyIsHtml")]
        public string? EmailBodyIsHtml
        {
            get { return emailBodyIsHtml; }
            set { emailBodyIsHtml = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "SuccessMessage")]
        public string? SuccessMessage
        {
            get { return successMessage; }
            set { successMessage = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "FailureMessage")]
        public string? FailureMessage
        {
            get { return failureMessage; }
            set { failureMessage = value; PropertyChange(); }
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

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "emailAddress")]
        public string? EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "exception")]
        public string? Exception
        {
            get { return exception; }
            set { exception = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "showUserNotifications")]
        public string? ShowUserNotifications
        {
            get { return showUserNotifications; }
            set { showUserNotifications = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "showUserErrors")]
        public string? ShowUserErrors
        {
            get { return showUserErrors; }
            set { showUserErrors = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "emailTemplate")]
        public string? EmailTemplate
        {
            get { return emailTemplate; }
            set { emailTemplate = value; PropertyChange(); }
        }
    }

    [XmlRoot(ElementName = "EmailRecipients")]
    public class EmailRecipients : BaseEditModel
    {
        /// <summary>
        /// The field stays null until the setter runs, so a freshly constructed instance returns
        /// null from the getter.
        /// </summary>
        private ObservableCollection<EmailRecipient>? emailRecipient;

        [XmlElement(ElementName = "EmailRecipient")]
        public ObservableCollection<EmailRecipient>? EmailRecipient
        {
            get { return emailRecipient; }
            set
            {
                // Unsubscribing the old collection first stops it from raising
                // Property_CollectionChanged into this model after it has been replaced. Assigning
                // the same instance again therefore unsubscribes and resubscribes it, leaving one
                // handler rather than two.
                if (emailRecipient != null)
                    emailRecipient.CollectionChanged -= Property_CollectionChanged;

                // Null becomes a new empty collection. After any assignment the getter never
                // returns null, and the subscription below always has a target.
                emailRecipient = value ?? new ObservableCollection<EmailRecipient>();

                // Subscribing and tracking happen only once the field holds the final instance,
                // and MarkChanged runs last. This setter uses MarkChanged instead of
                // PropertyChange.
                emailRecipient.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(emailRecipient);
                MarkChanged();
            }
        }
    }
}
