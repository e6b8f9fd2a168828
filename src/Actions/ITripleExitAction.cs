/*
 * Extends the double-exit shape with a ThirdAction and a matching label.
 */
namespace Silver.Models.Actions;

public interface ITripleExitAction : IDoubleExitAction
{
    public IAction ThirdAction { get; set; }
    public string ThirdActionLabel { get; set; }
}
