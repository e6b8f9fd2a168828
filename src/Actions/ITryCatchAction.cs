/*
 * An action with a CatchAction next to the inherited Action, plus labels for the main and catch
 * branches.
 */
namespace Silver.Models.Actions;

public interface ITryCatchAction : IAction
{
    public IAction CatchAction { get; set; }
    public string MainActionLabel { get; set; }
    public string CatchActionLabel { get; set; }
}
