/*
 * Maps an OAuth2 authorization profile for the ExactOnline provider to a regional base URL. A
 * fixed, read-only region table lists one base URL per country. TryResolveBaseUrl first checks the
 * profile's two endpoints, then matches the token endpoint's host against the hosts of those URLs.
 */
namespace Silver.Models.Authorizations
{
    public sealed class ExactOnlineRegion
    {
        public string Country { get; init; }
        public string BaseUrl { get; init; }
    }

    public static class ExactOnlineEndpointResolver
    {
        /// <summary>
        /// Only the host of each BaseUrl is used in matching; the URL itself, with its trailing
        /// slash, is what gets returned.
        /// </summary>
        public static IReadOnlyList<ExactOnlineRegion> Regions { get; } = new[]
        {
            new ExactOnlineRegion { Country = "Netherlands", BaseUrl = "https://start.exactonline.nl/" },
            new ExactOnlineRegion { Country = "Belgium", BaseUrl = "https://start.exactonline.be/" },
            new ExactOnlineRegion { Country = "Germany", BaseUrl = "https://start.exactonline.de/" },
            new ExactOnlineRegion { Country = "United Kingdom", BaseUrl = "https://start.exactonline.co.uk/" },
            new ExactOnlineRegion { Country = "France", BaseUrl = "https://start.exactonline.fr/" },
            new ExactOnlineRegion { Country = "Spain", BaseUrl = "https://start.exactonline.es/" },
            new ExactOnlineRegion { Country = "United States", BaseUrl = "https://start.exactonline.com/" }
        };

        public static bool TryResolveBaseUrl(AuthorizationProfile profile, out string baseUrl)
        {
            // Set first so that every false return leaves baseUrl null.
            baseUrl = null;

            // Rejects the profile unless it is OAuth2 with the ExactOnline provider, and both
            // endpoints are absolute https URIs on the same host, on the scheme's default port,
            // with no user-info part. A null profile, OAuth2 settings or endpoint also fails,
            // because TryCreate returns false on null.
            if (profile?.Type != AuthorizationType.OAuth2 ||
                profile.Provider != AuthorizationProvider.ExactOnline ||
                !Uri.TryCreate(profile.OAuth2?.AuthorizationEndpoint, UriKind.Absolute, out var authorizationEndpointUri) ||
                !Uri.TryCreate(profile.OAuth2?.TokenEndpoint, UriKind.Absolute, out var tokenEndpointUri) ||
                authorizationEndpointUri.Scheme != Uri.UriSchemeHttps ||
                tokenEndpointUri.Scheme != Uri.UriSchemeHttps ||
                authorizationEndpointUri.Host != tokenEndpointUri.Host ||
                !authorizationEndpointUri.IsDefaultPort ||
                !tokenEndpointUri.IsDefaultPort ||
                !string.IsNullOrEmpty(authorizationEndpointUri.UserInfo) ||
                !string.IsNullOrEmpty(tokenEndpointUri.UserInfo))
            {
                return false;
            }

            // The host comparison ignores case and paths are not checked. A token endpoint on the
            // Germany entry's host returns the Germany BaseUrl. A host missing from the table,
            // such as another subdomain, yields null and false.
            baseUrl = Regions.FirstOrDefault(region => (new Uri(region.BaseUrl)).Host
                    .Equals(tokenEndpointUri.Host, StringComparison.OrdinalIgnoreCase))
                ?.BaseUrl;
            return baseUrl != null;
        }
    }
}
