namespace Silver.Models.Authorizations
{
    /// <summary>
    /// Members carry no explicit values, so inserting one shifts every later number stored as an
    /// integer.
    /// </summary>
    public enum AuthorizationType
    {
        OAuth2,      // Open Authorization 2.0
        Basic,       // Basic Auth: header `Authorization: Basic base64(client_id:client_secret)`
        BearerToken, // `Authorization: Bearer <token>`
        ApiKey,      // API Key: `Authorization: apikey <key> or header/query param`
        None         // No authorization; appended so stored numbers keep their meaning
    }
}
