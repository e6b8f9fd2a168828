/*
 * Adds a CancelOnError flag on top of the success flag and error message from
 * IActionExecutionResult.
 */
namespace Silver.Models.Actions;

public interface ICancelOnErrorAction : IActionExecutionResult
{
    bool CancelOnError { get; set; }
}
