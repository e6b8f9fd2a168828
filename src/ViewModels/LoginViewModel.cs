namespace Silver.Models.ViewModels;

/// <summary>
/// The login part of an API authentication view.
/// </summary>
public class LoginViewModel
{
}
