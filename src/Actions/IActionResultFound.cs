/*
 * A single flag that reports whether a result was found.
 */
namespace Silver.Models.Actions;

public interface IActionResultFound
{
    bool ResultFoundStatus { get; set; }
}
