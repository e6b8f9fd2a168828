/*
 * Compact download settings: file name and file data specifications, both starting as null! and
 * needing assignment, plus a cancel-on-error flag.
 */
namespace Silver.Models.Actions.Compact;

public sealed class DownloadActionCompactConfiguration
{
    public ActionCompactParameterSpecification FileName { get; set; } = null!;
    public ActionCompactParameterSpecification FileData { get; set; } = null!;
    public bool CancelOnError { get; set; }
}
