/*
 * Defines XML-serializable authorization profiles: each holds a type, scope, provider, OAuth 2.0
 * or API-key settings, optional per-app credentials and test settings, and SolutionAuthorizations
 * keeps them in an observable collection. Setters go through the inherited SetValue and
 * SetObservableCollection helpers. AuthorizationProfileValidation checks a whole collection
 * (unique names and IDs) and each single profile, and returns readable error strings instead of
 * throwing. Scope reads as PerApp unless the profile uses the OAuth 2.0 Authorization Code grant.
 * The ShouldSerialize methods keep Scope and AppCredentials out of the output when they do not
 * apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Silver.Models.EditModel;
using Newtonsoft.Json;


namespace Silver.Models.Authorizations;

[XmlRoot("AuthorizationCredentials")]
public class AuthorizationCredentials : BaseEditModel
{
    /// <summary>
    /// Each value starts as an empty string, so Require reports it as missing until it is set.
    /// </summary>
    private string username = string.Empty;
    private string password = string.Empty;
    private string bearerToken = string.Empty;
    private string apiKeyValue = string.Empty;

    [XmlElement("Username")]
    public string Username
    {
        get => username;
        set => SetValue(ref username, value);
    }

    /// <summary>
    /// PasswordPropertyText(true) asks property editors that honor it to mask the value.
    /// </summary>
    [PasswordPropertyText(true)]
    [XmlElement("Password")]
    public string Password
    {
        get => password;
        set => SetValue(ref password, value);
    }

    [PasswordPropertyText(true)]
    [XmlElement("BearerToken")]
    public string BearerToken
    {
        get => bearerToken;
        set => SetValue(ref bearerToken, value);
    }

    [PasswordPropertyText(true)]
    [XmlElement("ApiKeyValue")]
    public string ApiKeyValue
    {
        get => apiKeyValue;
        set => SetValue(ref apiKeyValue, value);
    }
}

[XmlRoot("SolutionAuthorizations")]
public class SolutionAuthorizations : BaseEditModel
{
    [XmlElement("AuthorizationProfile")]
    public ObservableCollection<AuthorizationProfile> Profiles
    {
        get => profiles;
        set =>
        SetObservableCollection(ref profiles, value,
            ObservableCollectionChanged);
    }

    private ObservableCollection<AuthorizationProfile> profiles;

    public SolutionAuthorizations()
    {
        // Assigned through the property rather than the field, so the initial collection also
        // passes through SetObservableCollection with its change handler.
        Profiles = new ObservableCollection<AuthorizationProfile>();
    }


}

[XmlRoot("AuthorizationProfile")]
public class AuthorizationProfile : BaseEditModel
{
    /// <summary>
    /// Starts as a new hyphenated 36-character GUID, so each new profile has a distinct ID; a
    /// deserialized ProfileId attribute replaces it.
    /// </summary>
    private string profileId = Guid.NewGuid().ToString("D");
    private string name = string.Empty;
    private AuthorizationType type = AuthorizationType.OAuth2;
    private AuthorizationScope scope = AuthorizationScope.PerApp;
    private AuthorizationProvider provider = AuthorizationProvider.Custom;
    private OAuth2AuthorizationSettings oAuth2 = new OAuth2AuthorizationSettings();
    private ApiKeyAuthorizationSettings apiKey = new ApiKeyAuthorizationSettings();
    /// <summary>
    /// Has no default, so it stays null until assigned; validation then reports each required
    /// credential as missing.
    /// </summary>
    private AuthorizationCredentials appCredentials;
    private AuthorizationTestSettings test = new AuthorizationTestSettings();

    [XmlAttribute("ProfileId")]
    public string ProfileId
    {
        get => profileId;
        set => SetValue(ref profileId, value);
    }

    [XmlAttribute("Name")]
    public string Name
    {
        get => name;
        set => SetValue(ref name, value);
    }

    [XmlAttribute("Type")]
    public AuthorizationType Type
    {
        get => type;
        set => SetValue(ref type, value);
    }

    [XmlAttribute("Scope")]
    public AuthorizationScope Scope
    {
        // Returns PerApp, whatever value is stored, whenever user authorization is not required.
        // For example, an ApiKey profile always reads as PerApp.
        get => RequiresUserAuthorization ? scope : AuthorizationScope.PerApp;
        set => SetValue(ref scope, value);
    }

    [XmlIgnore]
    [JsonIgnore]
    public bool RequiresUserAuthorization => Type == AuthorizationType.OAuth2 && OAuth2?.GrantType == OAuth2GrantType.AuthorizationCode;

    /// <summary>
    /// Serializers that follow the ShouldSerialize convention write Scope only when it can differ
    /// from PerApp.
    /// </summary>
    public bool ShouldSerializeScope()
    {
        return RequiresUserAuthorization;
    }

    [XmlAttribute("Provider")]
    public AuthorizationProvider Provider
    {
        get => provider;
        set => SetValue(ref provider, value);
    }

    [XmlElement("OAuth2")]
    public OAuth2AuthorizationSettings OAuth2
    {
        get => oAuth2;
        set => SetValue(ref oAuth2, value);
    }

    [XmlElement("ApiKey")]
    public ApiKeyAuthorizationSettings ApiKey
    {
        get => apiKey;
        set => SetValue(ref apiKey, value);
    }

    [XmlElement("AppCredentials")]
    public AuthorizationCredentials AppCredentials
    {
        get => appCredentials;
        set => SetValue(ref appCredentials, value);
    }

    [XmlElement("Test")]
    public AuthorizationTestSettings Test
    {
        get => test;
        set => SetValue(ref test, value);
    }

    /// <summary>
    /// Scope already reads as PerApp for non-user flows, so a Basic profile's credentials are
    /// written, while per-user Authorization Code profiles drop them.
    /// </summary>
    public bool ShouldSerializeAppCredentials()
    {
        return Scope == AuthorizationScope.PerApp && AppCredentials != null;
    }
}

public static class AuthorizationProfileValidation
{
    /// <summary>
    /// A null collection gives an empty list, and each null profile adds one message. Names are
    /// trimmed and compared case-insensitively, so "Api" and " api " collide. IDs are compared
    /// ordinally.
    /// </summary>
    public static List<string> Validate(SolutionAuthorizations authorizations)
    {
        var errors = new List<string>();
        if (authorizations == null)
            return errors;

        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var identifiers = new HashSet<string>(StringComparer.Ordinal);
        foreach (var profile in authorizations.Profiles)
        {
            if (profile == null)
            {
                errors.Add("Remove the empty authorization profile.");
                continue;
            }

            // A null name counts as empty, so two unnamed profiles also count as duplicate names.
            if (!names.Add(profile.Name?.Trim() ?? string.Empty))
                errors.Add("Authorization profile names must be unique.");
            // A blank ID gets the same message as a duplicate and is never added to the set.
            if (string.IsNullOrWhiteSpace(profile.ProfileId) || !identifiers.Add(profile.ProfileId))
                errors.Add("Authorization profiles must have unique IDs.");

            // Per-profile errors are prefixed with the name; forTest is false here, so the test
            // endpoint stays optional.
            errors.AddRange(Validate(profile).Select(error => profile.Name + ": " + error));
        }

        // Distinct collapses repeated messages; for example, three profiles with one shared name
        // report the uniqueness error once.
        return errors.Distinct().ToList();
    }

    /// <summary>
    /// The profile must not be null, because its members are read without checks. Messages
    /// accumulate in order. forTest makes the test endpoint required unless Type is None.
    /// </summary>
    public static List<string> Validate(AuthorizationProfile profile, bool forTest = false)
    {
        var errors = new List<string>();
        Require(profile.Name, "Profile name", errors);
        // Enum.IsDefined catches numeric values cast into an enum that match no member. Scope is
        // checked through its getter.
        if (!Enum.IsDefined(typeof(AuthorizationType), profile.Type)
            || !Enum.IsDefined(typeof(AuthorizationScope), profile.Scope)
            || !Enum.IsDefined(typeof(AuthorizationProvider), profile.Provider))
        {
            errors.Add("Select a supported authorization type, scope and provider.");
        }

        if (profile.Type == AuthorizationType.OAuth2)
        {
            var oauth = profile.OAuth2;
            if (oauth == null)
            {
                errors.Add("OAuth 2.0 settings are required.");
                // Returns early, so a missing OAuth2 object also skips the API key, credential and
                // test endpoint checks.
                return errors;
            }

            if (!Enum.IsDefined(typeof(OAuth2GrantType), oauth.GrantType)
                || !Enum.IsDefined(typeof(OAuth2ClientAuthentication), oauth.ClientAuthentication))
            {
                errors.Add("Select a supported OAuth grant and client authentication method.");
            }
            Require(oauth.ClientId, "Client ID", errors);
            ValidateUrl(oauth.TokenEndpoint, "Token endpoint", true, errors);
            if (oauth.ClientAuthentication != OAuth2ClientAuthentication.None)
                Require(oauth.ClientSecret, "Client secret", errors);

            if (oauth.GrantType == OAuth2GrantType.AuthorizationCode)
            {
                ValidateUrl(oauth.AuthorizationEndpoint, "Authorization endpoint", true, errors);
            }
            else
            {
                // Any grant other than AuthorizationCode needs client authentication. It is
                // accepted only with the Custom, Microsoft, MicrosoftEntraID or Salesforce
                // provider.
                if (oauth.ClientAuthentication == OAuth2ClientAuthentication.None)
                    errors.Add("Client Credentials requires client authentication.");
                if (profile.Provider != AuthorizationProvider.Custom
                    && profile.Provider != AuthorizationProvider.Microsoft
                    && profile.Provider != AuthorizationProvider.MicrosoftEntraID
                    && profile.Provider != AuthorizationProvider.Salesforce)
                {
                    errors.Add("This provider preset uses Authorization Code. Select Custom for another supported provider flow.");
                }
            }
        }

        if (profile.Type == AuthorizationType.ApiKey)
        {
            // A null ApiKey object passes null here, which gives the "API key name is required"
            // message.
            Require(profile.ApiKey?.Key, "API key name", errors);
            if (profile.ApiKey != null && !Enum.IsDefined(typeof(ApiKeyPlacement), profile.ApiKey.Placement))
                errors.Add("Select Header or Query parameter for the API key.");
            // Header names must be HTTP tokens; query parameter names only need to be non-blank.
            if (profile.ApiKey?.Placement == ApiKeyPlacement.Header && !IsHeaderName(profile.ApiKey.Key))
                errors.Add("API key header name must be a valid HTTP header name.");
        }

        // Because of the Scope getter, this block always runs for Basic, BearerToken and ApiKey
        // profiles. The switch has no OAuth2 case.
        if (profile.Scope == AuthorizationScope.PerApp)
        {
            var credentials = profile.AppCredentials;
            switch (profile.Type)
            {
                case AuthorizationType.Basic:
                    Require(credentials?.Username, "Username", errors);
                    Require(credentials?.Password, "Password", errors);
                    // Basic authentication sends "username:password" and splits at the first
                    // colon, so a colon in the username would move text into the password.
                    if (credentials?.Username?.Contains(':') == true)
                        errors.Add("Basic authentication username cannot contain a colon.");
                    break;
                case AuthorizationType.BearerToken:
                    Require(credentials?.BearerToken, "Bearer token", errors);
                    // Any whitespace fails, so a pasted "Bearer abc" value is rejected.
                    if (credentials?.BearerToken?.Any(char.IsWhiteSpace) == true)
                        errors.Add("Enter the bearer token without spaces or the Bearer prefix.");
                    break;
                case AuthorizationType.ApiKey:
                    Require(credentials?.ApiKeyValue, "API key value", errors);
                    // A CR or LF in the value would break the header line it is sent in.
                    if (credentials?.ApiKeyValue?.Contains('\r') == true || credentials?.ApiKeyValue?.Contains('\n') == true)
                        errors.Add("API key value cannot contain line breaks.");
                    break;
            }
        }

        // An endpoint that is present is always format-checked, even when it is not required.
        ValidateUrl(profile.Test?.Endpoint, "Test endpoint", forTest && profile.Type != AuthorizationType.None, errors);
        return errors;
    }

    /// <summary>
    /// Whitespace-only values count as missing.
    /// </summary>
    private static void Require(string value, string label, List<string> errors)
    {
        if (string.IsNullOrWhiteSpace(value))
            errors.Add(label + " is required.");
    }

    private static void ValidateUrl(string value, string label, bool required, List<string> errors)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            if (required)
                errors.Add(label + " is required.");
            return;
        }
        if (!Uri.TryCreate(value, UriKind.Absolute, out var uri)
            || (uri.Scheme != Uri.UriSchemeHttps && !(uri.Scheme == Uri.UriSchemeHttp && uri.IsLoopback))
            || !string.IsNullOrEmpty(uri.UserInfo)
            || !string.IsNullOrEmpty(uri.Fragment))
            errors.Add(label + " must be an HTTPS URL without embedded credentials or a fragment (HTTP is allowed on localhost).");
    }

    /// <summary>
    /// Accepts the HTTP token characters: ASCII letters, digits and the listed symbols. "X-Api-Key"
    /// passes; "X Api Key" fails.
    /// </summary>
    private static bool IsHeaderName(string value) =>
        !string.IsNullOrEmpty(value) && value.All(c => char.IsAsciiLetterOrDigit(c) || "!#$%&'*+-.^_`|~".Contains(c));
}
