namespace Silver.Models.Actions;

/// <summary>
/// Marks an action that is itself a result; such a node has no Success and Error variables.
/// </summary>
public interface ActionResult
{
}
