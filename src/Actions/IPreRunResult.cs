/*
 * Contract exposing one settable, untyped result object; implementers decide its contents.
 */
namespace Silver.Models.Actions;

public interface IPreRunResult
{
    public object PreRunResult { get; set; }
}
