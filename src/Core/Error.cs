using System.Xml.Serialization;

namespace Silver.Core;

/// <summary>
/// A message found while validating or running an action, with the id of that action.
/// </summary>
[XmlInclude(typeof(Warning))]
public class Error
{
    public Error()
    {
    }

    public Error(string message)
    {
        Message = message;
    }

    public Error(string message, string actionId) : this(message)
    {
        ActionId = actionId;
    }

    public string Message { get; set; }
    public string ActionId { get; set; }
}
