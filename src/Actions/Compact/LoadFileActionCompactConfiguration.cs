/*
 * Compact load-file settings. Type picks a single file, multiple files or a directory, alongside
 * Path, an optional DirectoryFilter and FileType, and a Files list. Path starts as null! and must
 * be assigned.
 */
namespace Silver.Models.Actions.Compact;

public sealed class LoadFileActionCompactConfiguration
{
    public LoadingFileTypes Type { get; set; }
    public ActionCompactParameterSpecification Path { get; set; } = null!;
    public string? DirectoryFilter { get; set; }
    public string? FileType { get; set; }
    public List<ActionCompactParameterSpecification> Files { get; set; } = [];
    public bool PostSetupBreakpoint { get; set; }
    public bool CancelOnError { get; set; }
}
