/*
 * Adds Break and Continue flags to the double-exit action shape.
 */
namespace Silver.Models.Actions;

public interface ILoopAction : IDoubleExitAction
{
    public bool Break { get; set; }
    public bool Continue { get; set; }
}
