namespace Silver.Models;

/// <summary>
/// Table metadata read from the database beside its DbColumnInfo rows; kept in memory only.
/// </summary>
public class DbTableInfo
{
}
