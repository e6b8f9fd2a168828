/*
 * Declares an interface whose implementers expose one readable and writable boolean flag.
 */
namespace Silver.Models.Actions;


using Newtonsoft.Json;

using Silver.Core;

public interface IPreRunAction
{
    bool PreRunResultBreakpoint { get; set; }
}
