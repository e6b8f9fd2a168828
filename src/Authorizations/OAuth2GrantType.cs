/*
 * Names the two OAuth 2.0 grant types, AuthorizationCode as 0 and ClientCredentials as 1.
 */
namespace Silver.Models.Authorizations
{
    public enum OAuth2GrantType
    {
        AuthorizationCode,
        ClientCredentials
    }
}
