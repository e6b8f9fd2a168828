/*
 * Small compact configurations for the toast, navigation, delay, reload and loading actions.
 * ReloadActionCompactConfiguration has no members at all. The toast type uses
 * INotification.NotificationType from Silver.Core.
 */
using Silver.Core;

namespace Silver.Models.Actions.Compact;

public sealed class ToastActionCompactConfiguration
{
    public ActionCompactParameterSpecification Title { get; set; } = null!;
    public ActionCompactParameterSpecification Message { get; set; } = null!;
    public INotification.NotificationType Type { get; set; }
    public string? NavigationUrl { get; set; } = null!;
}

public sealed class NavigationActionCompactConfiguration
{
    public string NavigationUrl { get; set; } = null!;
}

public sealed class DelayActionCompactConfiguration
{
    /// <summary>
    /// Defaults to 2 when not set.
    /// </summary>
    public int Seconds { get; set; } = 2;
}

public sealed class ReloadActionCompactConfiguration;

public sealed class LoadingActionCompactConfiguration
{
    public bool IsLoading { get; set; }
    public ActionCompactParameterSpecification? Text { get; set; } = null!;
}
