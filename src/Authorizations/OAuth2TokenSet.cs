/*
 * Tokens obtained for an OAuth2 authorization, stored as XML elements: the granted scopes, the
 * token type (Bearer unless set) and UTC times for when the tokens were obtained and when they
 * expire.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Silver.Models.Authorizations
{
    [XmlRoot("OAuth2TokenSet")]
    public class OAuth2TokenSet
    {
        /// <summary>
        /// Marks both tokens as passwords for masking in property editors.
        /// </summary>
        [PasswordPropertyText(true)]
        [XmlElement("AccessToken")]
        public string AccessToken { get; set; }

        [PasswordPropertyText(true)]
        [XmlElement("RefreshToken")]
        public string RefreshToken { get; set; }

        [XmlElement("GrantedScopes")]
        public string GrantedScopes { get; set; }

        [XmlElement("TokenType")]
        public string TokenType { get; set; } = "Bearer";

        [XmlElement("ObtainedAtUtc")]
        public DateTime? ObtainedAtUtc { get; set; }

        [XmlElement("ExpiresAtUtc")]
        public DateTime? ExpiresAtUtc { get; set; }

        [XmlElement("RefreshTokenExpiresAtUtc")]
        public DateTime? RefreshTokenExpiresAtUtc { get; set; }
    }
}
