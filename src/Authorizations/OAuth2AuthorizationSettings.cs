/*
 * Editable OAuth2 client settings, serialized to XML with the grant type, client authentication
 * and PKCE flag as attributes, and the endpoints, client credentials and scopes as elements. Every
 * setter goes through BaseEditModel.SetValue. By default it uses the authorization-code grant,
 * sends the client secret in the request body (client_secret_post), and has PKCE switched on. Its
 * strings start empty rather than null.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Xml.Serialization;
using Silver.Models.EditModel;


namespace Silver.Models.Authorizations
{
    [XmlRoot("OAuth2AuthorizationSettings")]
    public class OAuth2AuthorizationSettings : BaseEditModel
    {
        private OAuth2GrantType grantType = OAuth2GrantType.AuthorizationCode;
        private string authorizationEndpoint = "";
        private string tokenEndpoint = "";
        private string clientId = "";
        private string clientSecret = "";
        private OAuth2ClientAuthentication clientAuthentication = OAuth2ClientAuthentication.ClientSecretPost;
        private string scopes = "";
        private bool usePkce = true;

        [XmlAttribute("GrantType")]
        public OAuth2GrantType GrantType
        {
            get => grantType;
            set => SetValue(ref grantType, value);
        }

        [XmlElement("AuthorizationEndpoint")]
        public string AuthorizationEndpoint
        {
            get => authorizationEndpoint;
            set => SetValue(ref authorizationEndpoint, value);
        }

        [XmlElement("TokenEndpoint")]
        public string TokenEndpoint
        {
            get => tokenEndpoint;
            set => SetValue(ref tokenEndpoint, value);
        }

        [XmlElement("ClientId")]
        public string ClientId
        {
            get => clientId;
            set => SetValue(ref clientId, value);
        }

        /// <summary>
        /// The attribute only flags the value as a password for masking in property editors. It
        /// does not change how XmlSerializer writes the element.
        /// </summary>
        [PasswordPropertyText(true)]
        [XmlElement("ClientSecret")]
        public string ClientSecret
        {
            get => clientSecret;
            set => SetValue(ref clientSecret, value);
        }

        [XmlAttribute("ClientAuthentication")]
        public OAuth2ClientAuthentication ClientAuthentication
        {
            get => clientAuthentication;
            set => SetValue(ref clientAuthentication, value);
        }

        /// <summary>
        /// All scopes are kept in one string; the code does not split or check them.
        /// </summary>
        [XmlElement("Scopes")]
        public string Scopes
        {
            get => scopes;
            set => SetValue(ref scopes, value);
        }

        [XmlAttribute("UsePkce")]
        public bool UsePkce
        {
            get => usePkce;
            set => SetValue(ref usePkce, value);
        }
    }
}
