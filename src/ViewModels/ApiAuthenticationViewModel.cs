/*
 * Form model for an API connection: a required, URL-validated endpoint, an access token, an
 * optional validity flag and login details.
 */
using System.ComponentModel.DataAnnotations;

namespace Silver.Models.ViewModels;

public class ApiAuthenticationViewModel
{
    [Required]
    [Url]
    public string Endpoint { get; set; }

    public string AccessToken { get; set; }

    public bool? IsValidEndpoint { get; set; }

    public LoginViewModel LoginViewModel { get; set; } = new LoginViewModel();
}
