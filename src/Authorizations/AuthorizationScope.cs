namespace Silver.Models.Authorizations
{
    /// <summary>
    /// Specifies the scope of an authorization or data access context.
    /// </summary>
    public enum AuthorizationScope
    {
        /// <summary>
        /// Records or resources are scoped at the application level.
        /// All authenticated users of the app share access to the same data.
        /// The only user-specific information involved is an authorization token.
        /// </summary>
        PerApp,

        /// <summary>
        /// Records or resources are scoped to individual users.
        /// Each user has access only to their own data.
        /// The data-access layer (e.g., SQL queries or API calls) must include user-specific filters.
        /// </summary>
        PerUser
    }

}
