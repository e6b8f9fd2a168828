namespace Silver.Models.Authorizations
{
    /// <summary>
    /// Chooses how the client identifies itself at the token endpoint; None sends no secret at all.
    /// </summary>
    public enum OAuth2ClientAuthentication
    {
        ClientSecretPost,  // Send client_id & client_secret in form body
        ClientSecretBasic, // Use Authorization: Basic header with client_id:client_secret
        None              // Public client (no secret)
    }
}
