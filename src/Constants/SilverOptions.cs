namespace Silver.Constants;

/// <summary>
/// Fixed option lists shared by the designer models.
/// </summary>
public static class SilverOptions
{
    /// <summary>
    /// Database column type names (DATA_TYPE of INFORMATION_SCHEMA.COLUMNS) mapped to the data
    /// type names of the library.
    /// </summary>
    public static Dictionary<string, string> DataTypeOptions { get; } = new Dictionary<string, string>
    {
        { "char", "string" },
        { "nchar", "string" },
        { "text", "string" },
        { "ntext", "string" },
        { "int", "int" },
        { "bit", "boolean" },
        { "datetime", "datetime" },
        { "image", "oledbimage" }
    };
}
