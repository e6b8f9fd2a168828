namespace Silver.Core;

/// <summary>
/// A message that does not stop the action; it is kept in the same Errors list.
/// </summary>
public class Warning : Error
{
    public Warning()
    {
    }

    public Warning(string message) : base(message)
    {
    }

    public Warning(string message, string actionId) : base(message, actionId)
    {
    }
}
