/*
 * An action that holds a SecondAction next to the inherited Action, with a label for each.
 */
namespace Silver.Models.Actions;

public interface IDoubleExitAction : IAction
{
    public IAction SecondAction { get; set; }
    public string FirstActionLabel { get; set; }
    public string SecondActionLabel { get; set; }
}
