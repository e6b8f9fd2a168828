namespace Silver.Core;

/// <summary>
/// A message shown to the user, with its severity.
/// </summary>
public interface INotification
{
    public enum NotificationType
    {
        Info,
        Success,
        Warning,
        Error
    }
}
