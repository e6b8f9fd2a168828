namespace Silver.Core;

/// <summary>
/// The errors and warnings of one result or log record.
/// </summary>
public class Errors : List<Error>
{
}
