/*
 * Holds an action type name together with its configuration as JSON text.
 */
namespace Silver.Models.Actions.Compact;

public sealed class RuntimeActionCompactConfiguration
{
    public string ActionType { get; set; }

    public string ConfigurationJson { get; set; }
}
