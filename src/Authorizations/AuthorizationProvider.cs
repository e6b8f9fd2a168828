namespace Silver.Models.Authorizations
{
    public enum AuthorizationProvider
    {
        /// <summary>
        /// Custom is pinned to 0, so a default or missing value reads as Custom; later members
        /// count up from it by position.
        /// </summary>
        Custom = 0,        // If your provider is not in the list, use this!
        Google,
        Microsoft,
        GitHub,
        ExactOnline,
        Atlassian,
        Salesforce,
        Box,
        Dropbox,
        MicrosoftEntraID,  // Microsoft Entra ID (aka Azure AD)
        ServiceNow
    }
}
