namespace Silver.Models.Actions;

/// <summary>
/// An action tied to an enclosing loop by its action id.
/// </summary>
public interface ILoopDependable
{
    /// <summary>
    /// Binds an action to loop type
    /// </summary>
    [UsesActionId]
    string? LoopTarget { get; set; }
}
