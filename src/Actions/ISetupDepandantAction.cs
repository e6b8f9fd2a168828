/*
 * A single post-setup breakpoint flag. Several compact configurations carry a property of the same
 * name.
 */
namespace Silver.Models.Actions;

public interface ISetupDepandantAction
{
    public bool PostSetupBreakpoint { get; set; }
}
