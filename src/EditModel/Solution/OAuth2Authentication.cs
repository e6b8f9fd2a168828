/*
 * Models external sign-in settings. OAuth2Authentication holds one provider entry: identifier,
 * provider, client id and secret, and base and return URLs as XML attributes, plus a ButtonStyle
 * child. ExternalAuthentication holds a list of such entries as repeated OAuth2Authentication
 * elements. AuthenticatorProviderInfo is a plain, untracked record that GetProvidersInfo fills
 * with a name, a documentation link and an icon class string for each selectable provider. Both
 * edit models create their nested object or list in the constructor, so neither starts out null.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;

    using Silver.Models.EditModel;
    using Silver.Models.SilverModels;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    /// <summary>
    /// Plain auto-properties with no base class, so this record has no change tracking and no XML
    /// mapping attributes.
    /// </summary>
    public class AuthenticatorProviderInfo
    {
        public string Name { get; set; }
        public string DocumentationLink { get; set; }
        public string Icon { get; set; }
    }

    [XmlRoot(ElementName = "OAuth2Authentication")]
    public class OAuth2Authentication :BaseEditModel
    {
        /// <summary>
        /// Assigns through the ButtonStyle setter, so every new instance starts with a non-null
        /// button style, and PropertyChange runs once during construction.
        /// </summary>
        public OAuth2Authentication()
        {
            ButtonStyle = new SilverButtonStyle();
        }

        private string identifier;

        private string provider;

        private string clientId;

        private string clientSecret;

        private string baseUrl;

        private string returnUrl;

        private SilverButtonStyle buttonStyle;

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get
            {
                return this.identifier;
            }
            set
            {
                this.identifier = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Provider is free text. Nothing here checks it against the names returned by
        /// GetProvidersInfo.
        /// </summary>
        [XmlAttribute(AttributeName = "provider")]
        public string Provider
        {
            get
            {
                return this.provider;
            }
            set
            {
                this.provider = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "clientId")]
        public string ClientId
        {
            get
            {
                return this.clientId;
            }
            set
            {
                this.clientId = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "clientSecret")]
        public string ClientSecret
        {
            get
            {
                return this.clientSecret;
            }
            set
            {
                this.clientSecret = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "baseUrl")]
        public string BaseUrl
        {
            get
            {
                return this.baseUrl;
            }
            set
            {
                this.baseUrl = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "returnUrl")]
        public string ReturnUrl
        {
            get
            {
                return this.returnUrl;
            }
            set
            {
                this.returnUrl = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Unlike nested models elsewhere, this assigns directly and calls PropertyChange instead
        /// of using SetValue. Assigning null is accepted and leaves ButtonStyle null.
        /// </summary>
        [XmlElement(ElementName = "ButtonStyle")]
        public SilverButtonStyle ButtonStyle
        {
            get
            {
                return this.buttonStyle;
            }
            set
            {
                this.buttonStyle = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Builds a new list on every call, so callers can modify the result without affecting
        /// later calls. It has six entries in a fixed order, and the last one, Custom, sets no
        /// DocumentationLink, leaving it null.
        /// </summary>
        public static List<AuthenticatorProviderInfo> GetProvidersInfo()
        {
            return new List<AuthenticatorProviderInfo>() {
                new AuthenticatorProviderInfo() { Name="Microsoft", DocumentationLink= "https://learn.microsoft.com/en-us/aspnet/core/security/authentication/social/microsoft-logins?view=aspnetcore-8.0", Icon= "fab fa-lg fa-microsoft "},
                new AuthenticatorProviderInfo() { Name="Google", DocumentationLink= "https://learn.microsoft.com/en-us/aspnet/core/security/authentication/social/google-logins?view=aspnetcore-8.0", Icon= "fab fa-lg fa-google"},
                new AuthenticatorProviderInfo() { Name="Facebook", DocumentationLink= "https://learn.microsoft.com/en-us/aspnet/core/security/authentication/social/facebook-logins?view=aspnetcore-8.0", Icon= "fab fa-lg fa-facebook"},
                new AuthenticatorProviderInfo() { Name="Twitter", DocumentationLink= "https://learn.microsoft.com/en-us/aspnet/core/security/authentication/social/twitter-logins?view=aspnetcore-8.0", Icon= "fab fa-lg fa-twitter"},
                new AuthenticatorProviderInfo() { Name="LinkedIn", DocumentationLink= "https://www.linkedin.com/developer/apps", Icon= "fab fa-lg fa-linkedin"},
                new AuthenticatorProviderInfo() { Name="Custom", Icon= "fab fa-creative-commons-nd"},

        };
        }
    }

    [XmlRoot(ElementName = "ExternalAuthentication")]
    public class ExternalAuthentication : BaseEditModel
    {
        /// <summary>
        /// Assigns through the property rather than the field, so the setter hooks the handler and
        /// tracker onto the initial empty list and calls MarkChanged during construction.
        /// </summary>
        public ExternalAuthentication()
        {
            OAuthAuthentications = new ObservableCollection<OAuth2Authentication>();

        }

        private ObservableCollection<OAuth2Authentication> oAuthAuthentications;

        [XmlElement(ElementName = "OAuth2Authentication")]
        public ObservableCollection<OAuth2Authentication> OAuthAuthentications
        {
            get
            {
                return this.oAuthAuthentications;
            }
            // Unhooks the previous list first so edits to a replaced list stop reaching this
            // model. A null value is turned into an empty list, which is hooked and tracked before
            // MarkChanged.
            set
            {
               

                if (this.oAuthAuthentications != null)
                    this.oAuthAuthentications.CollectionChanged -= Property_CollectionChanged;

                // Ensure property is never null
                this.oAuthAuthentications = value ?? new ObservableCollection<OAuth2Authentication>();

                this.oAuthAuthentications.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.oAuthAuthentications);

                MarkChanged();
            }
        }
    }
}
