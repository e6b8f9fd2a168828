/*
 * Compact save-file settings: path, file name and data given as specifications, each starting as
 * null!. Overwrite and IncrementIfExists flags cover a target that already exists.
 */
namespace Silver.Models.Actions.Compact;

public sealed class SaveFileActionCompactConfiguration
{
    public ActionCompactParameterSpecification Path { get; set; } = null!;
    public ActionCompactParameterSpecification FileName { get; set; } = null!;
    public ActionCompactParameterSpecification FileData { get; set; } = null!;
    public bool Overwrite { get; set; }
    public bool IncrementIfExists { get; set; }
    public bool CancelOnError { get; set; }
}
