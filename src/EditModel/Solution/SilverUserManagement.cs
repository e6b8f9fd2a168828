/*
 * Holds the user-management settings for outgoing mail and external sign-in: SMTP server, port,
 * credentials, SSL and authentication options, sender address, two email templates and a default
 * account duration. All of these are XML child elements rather than attributes. Each scalar setter
 * stores its field and calls PropertyChange, while the nested ExternalAuthentication goes through
 * SetValue. Several fields have defaults, so a new or partially loaded object has an empty server
 * address, sender and templates and port 25 instead of null or zero.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "SilverUserManagement")]
    public class SilverUserManagement : BaseEditModel
    {
        /// <summary>
        /// These initializers run before XmlSerializer fills the object, so an element missing from
        /// the file keeps its default. For example, with no SMTPServerPort element the port stays
        /// 25.
        /// </summary>
        private string smtpServerAddress = "";

        private int smtpServerPort = 25;

        private string smtpServerUserName;

        private string tenantId;

        private string smtpServerUserDomain;

        private string smtpServerLogin;

        private bool smtpEnableSsl;

        private string smtpAuthenticationType;

        private bool smtpServerRequiresAuthentication;

        private string mailFromAddress = "";

        private string confirmationEmailTemplate = "";

        private string lostPasswordEmailTemplate = "";

        private string externalUsersDefaultAccountDurationDays;

        private ExternalAuthentication externalAuthentication;

        [XmlElement(ElementName="SMTPServerAddress")]
        public string SMTPServerAddress
        {
            get
            {
                return this.smtpServerAddress;
            }
            set
            {
                this.smtpServerAddress = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The port is an int with no range check, so 0 or negative values are stored as given.
        /// Element text that is not a number makes XmlSerializer throw while loading.
        /// </summary>
        [XmlElement(ElementName="SMTPServerPort")]
        public int SMTPServerPort
        {
            get
            {
                return this.smtpServerPort;
            }
            set
            {
                this.smtpServerPort = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The property is named TenantId but its XML element is SMTPTenantId, so XML files must
        /// use the element name.
        /// </summary>
        [XmlElement(ElementName = "SMTPTenantId")]
        public string TenantId
        {
            get
            {
                return this.tenantId;
            }
            set
            {
                this.tenantId = value;
                PropertyChange();
            }
        }


        [XmlElement(ElementName="SMTPServerUserName")]
        public string SMTPServerUserName
        {
            get
            {
                return this.smtpServerUserName;
            }
            set
            {
                this.smtpServerUserName = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName="SMTPServerUserDomain")]
        public string SMTPServerUserDomain
        {
            get
            {
                return this.smtpServerUserDomain;
            }
            set
            {
                this.smtpServerUserDomain = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName="SMTPServerLogin")]
        public string SMTPServerLogin
        {
            get
            {
                return this.smtpServerLogin;
            }
            set
            {
                this.smtpServerLogin = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName="SMTPEnableSSL")]
        public bool SMTPEnableSSL
        {
            get
            {
                return this.smtpEnableSsl;
            }
            set
            {
                this.smtpEnableSsl = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Follows XmlSerializer's Specified naming pattern for SMTPEnableSSL and simply returns
        /// the flag, so the element is written only when SSL is true. JsonIgnore keeps it out of
        /// Newtonsoft JSON.
        /// </summary>
        [JsonIgnore]
        public bool SMTPEnableSSLSpecified
        {
            get => this.smtpEnableSsl;
        }

        /// <summary>
        /// The element name uses Smtp casing, unlike the SMTP-prefixed elements around it. The
        /// value is free text.
        /// </summary>
        [XmlElement(ElementName="SmtpAuthenticationType")]
         public string SmtpAuthenticationType
        {
            get
            {
                return this.smtpAuthenticationType;
            }
            set
            {
                this.smtpAuthenticationType = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName="SMTPServerRequiresAuthentication")]
        public bool SMTPServerRequiresAuthentication
        {
            get
            {
                return this.smtpServerRequiresAuthentication;
            }
            set
            {
                this.smtpServerRequiresAuthentication = value;
                PropertyChange();
            }
        }

        [JsonIgnore]
        private bool SMTPServerRequiresAuthenticationSpecified {
            get => this.smtpServerRequiresAuthentication;
        }

        [XmlElement(ElementName="MailFromAddress")]
        public string MailFromAddress
        {
            get
            {
                return this.mailFromAddress;
            }
            set
            {
                this.mailFromAddress = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// The templates default to an empty string rather than null, so a fresh object can be read
        /// without a null check.
        /// </summary>
        [XmlElement(ElementName="ConfirmationEmailTemplate")]
        public string ConfirmationEmailTemplate
        {
            get
            {
                return this.confirmationEmailTemplate;
            }
            set
            {
                this.confirmationEmailTemplate = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName = "LostPasswordEmailTemplate")]
        public string LostPasswordEmailTemplate
        {
            get
            {
                return this.lostPasswordEmailTemplate;
            }
            set
            {
                this.lostPasswordEmailTemplate = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Stored as a string, so the day count is not parsed or range-checked here. For example,
        /// an entry of 30 stays the text 30.
        /// </summary>
        [XmlElement(ElementName = "ExternalUsersDefaultAccountDurationDays")]
        public string ExternalUsersDefaultAccountDurationDays
        {
            get
            {
                return this.externalUsersDefaultAccountDurationDays;
            }
            set
            {
                this.externalUsersDefaultAccountDurationDays = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Set through SetValue like the other nested models. The field has no initializer, so this
        /// is null until assigned or loaded.
        /// </summary>
        [XmlElement(ElementName = "ExternalAuthentication")]
        public ExternalAuthentication ExternalAuthentication
        {
            get
            {
                return this.externalAuthentication;
            }
            set
            {
                this.SetValue<ExternalAuthentication>(ref this.externalAuthentication, value);
            }
        }
    }
}
