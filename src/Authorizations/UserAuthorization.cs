/*
 * Links a solution and an authorization profile, by their IDs, to stored OAuth2 tokens.
 */
namespace Silver.Models.Authorizations
{
    public class UserAuthorization
    {
        public string SolutionId { get; set; }
        public string ProfileId { get; set; }
        public OAuth2TokenSet Tokens { get; set; }
    }
}
