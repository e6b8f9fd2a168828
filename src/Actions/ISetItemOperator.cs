using Silver.Models.SilverModels;

namespace Silver.Models.Actions;

/// <summary>
/// Extra inputs for a set operation.
/// </summary>
public interface ISetItemOperator
{
    /// <summary>
    /// This must be flat list of Action Variables and not a custom ActionModel
    /// </summary>
    List<SilverParameter> AdditionalInputs { get; set; }
}
