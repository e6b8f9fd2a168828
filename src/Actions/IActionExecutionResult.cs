/*
 * Minimal result contract: a success flag and an error message string.
 */
namespace Silver.Models.Actions;

public interface IActionExecutionResult
{
    public bool SuccessStatus { get; set; }
    public string ErrorMessage { get; set; }
}
