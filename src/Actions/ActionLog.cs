/*
 * Holds one logged action entry as settable properties, with no logic.
 */
namespace Silver.Models.Actions;

public class ActionLog
{
    public int Id { get; set; }
    /// <summary>
    /// Title and action ID may both be null.
    /// </summary>
    public string? LogTitle { get; set; }
    public string? ActionID { get; set; }
    public bool BreakPoint { get; set; }
    public Core.Errors Errors { get; set; }
    public ActionLogPoint LogType { get; set; }
}
