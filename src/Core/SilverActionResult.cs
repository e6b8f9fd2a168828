using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Core;

/// <summary>
/// The outcome of validating or running one action: a result state, the errors and warnings
/// found, and the node they belong to.
/// </summary>
public class SilverActionResult
{
    public enum SilverActionsResults
    {
        Success,
        InProgress,
        Warning,
        Error
    }

    public SilverActionsResults Result { get; set; }

    /// <summary>
    /// Adding to this list alone leaves Result as it is; SetError also marks the result.
    /// </summary>
    public Errors Errors { get; set; } = new Errors();

    /// <summary>
    /// The node the result belongs to; kept in memory only.
    /// </summary>
    [XmlIgnore]
    [JsonIgnore]
    public object ResultObject { get; set; }

    public void SetError(Error error)
    {
        Errors.Add(error);
        Result = SilverActionsResults.Error;
    }
}
