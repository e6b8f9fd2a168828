/*
 * Settings for a starting action: an optional AI summary, a published flag, a group name, a
 * cancel-on-error flag and an optional debug configuration.
 */
namespace Silver.Models.Actions;

public interface IStartingAction
{
    public string? AiSummary { get; set; }
    public bool Published { get; set; }
    public string GroupName { get; set; }
    public bool CancelOnError { get; set; }
    ActionDebugConfiguration? DebugConfiguration { get; set; }
}
