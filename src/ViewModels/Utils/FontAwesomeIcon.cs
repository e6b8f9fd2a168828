namespace Silver.Models.ViewModels.Utils;

/// <summary>
/// One entry of the "icons" list of FontAwesomeIcons.
/// </summary>
public class FontAwesomeIcon
{
}
