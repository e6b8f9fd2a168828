namespace Silver.Core;

/// <summary>
/// Marks an action that waits for the user, such as a form or an input dialog.
/// </summary>
public interface IUserInteractive
{
}
