/*
 * Central action contract that combines edit-model and graph-node behaviour. An action carries
 * variable metadata and variable values for incoming, outgoing, cascaded, index and local scopes,
 * along with breakpoint flags and logs. Its methods pass variables on to children, walk the chain
 * to find loops, children and actions by id, report where names, ids and entities are in use, and
 * validate one action or all of them. The JsonIgnore used here comes from
 * System.Text.Json.Serialization, unlike the Newtonsoft attribute in INodeGraph.
 */
using System.Text.Json.Serialization;
using Silver.Core;
using Silver.Models.Actions.Graph;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions;

public interface IAction : IBaseEditModel, INodeGraph
{
    public string DisplayName { get; set; }

    /// <summary>
    /// This is an ActionId that is set at RunTime
    /// </summary>
    public string? ActionId { get; set; }
    /// <summary>
    /// Name redeclares the INodeGraph member with the same signature, so one implementing property
    /// satisfies both.
    /// </summary>
    public string Name { get; set; }
    public string Description { get; set; }
    public IAction Action { get; set; }
    
    /// <summary>
    /// Redeclares IsGlowing from INodeGraph with the same signature, so one implementing property
    /// serves both interfaces.
    /// </summary>
    bool IsGlowing { get; set; }
    /// <summary>
    /// ActionLogs and Logs are two separate properties of the same ActionLogs? type.
    /// </summary>
    ActionLogs? ActionLogs { get; set; }
    
    public bool PreActionBreakpoint { get; set; }
    public bool PostActionBreakpoint { get; set; }
        
    [JsonIgnore] BreakpointPosition? BreakpointPosition { get; set; }
        
    public List<ActionVariableMeta> LocalVariablesMeta { get; set; }
    List<ActionVariableMeta> IncomingVariableMeta { get; set; }
    List<ActionVariableMeta> IncomingCascadedVariablesMeta { get; set; }
    List<ActionVariableMeta> IncomingIndexVariablesMeta { get; set; }
    
    List<ActionVariableMeta> OutgoingVariablesMeta { get; set; }
    List<ActionVariableMeta> OutgoingCascadedVariablesMeta { get; set; }
    List<ActionVariableMeta> OutgoingIndexVariablesMeta { get; set; }
    
    List<ActionVariable> IncomingIndexVariables { get; set; }
    List<ActionVariable> IncomingVariable { get; set; }
    List<ActionVariable> IncomingCascadedVariables { get; set; }
    List<ActionVariable> OutgoingVariables { get; set; }
    List<ActionVariable> OutgoingIndexVariabels { get; set; }
    List<ActionVariable> OutgoingCascadedVariables { get; set; }
    List<ActionVariable> LocalVariables { get; set; }
        
    ActionLogs? Logs { get; set; }
        
    /// <summary>
    /// Takes the three incoming metadata lists in a fixed order: plain, cascaded, then index.
    /// </summary>
    void PassOnVariables(List<ActionVariableMeta> Incoming, List<ActionVariableMeta> incomingCascaded, List<ActionVariableMeta> incomingIndex);
    /// <summary>
    /// One overload takes index metadata and the other takes index variable values.
    /// </summary>
    void PassOnIndexVariables(List<ActionVariableMeta> indexMeta);
    void PassOnIndexVariables(List<ActionVariable> indexVariables);

    void SetName(string newName);

    List<ActionVariableMeta> GetLocalVariables();

    void SetChildPosition(int top, int left);

    /// <summary>
    /// Restates the INodeGraph member. Because the list is passed by ref, an implementation may
    /// replace the caller's list, not only add to it.
    /// </summary>
    void CorrectChildPosition(ref List<INodeGraph> correctedChildActions);

    /// <summary>
    /// sar is passed by ref, so an implementation can swap the result object the caller holds.
    /// </summary>
    void PathsProvideReturn(ref SilverActionResult sar, List<ActionVariableMeta> requiredParameters);

    bool IsTypeInChain<T>();

    void GetLoopsInChain(ref List<LoopAction> loops);

    void SetParentLoopToBreak(string parentName);

    void SetParentLoopToContinue(string parentName);

    IEnumerable<T> GetChildrenOfType<T>();

    IAction? GetActionById(string actionID);
    
    /// <summary>
    /// newVariableName is optional and defaults to null.
    /// </summary>
    List<VariableInUseLog> VariableNameIsInUse(string variableName, string? newVariableName = null);
    List<VariableInUseLog> VariableIdInUse(string variableId);
    List<VariableInUseLog> ActionIdInUse(string actionInUse);
    List<VariableInUseLog> BusinessEntityInUse(string businessEntityName);
    List<VariableInUseLog> LookupNameIsInUse(string businessEntityName);

    List<ActionVariable> GetAllVariables();

    void UpdateVariable(string variableID, object? value);

    List<ActionVariable> GetIncomingVariables();

    void CleanLocalVariables();

    List<IAction> GetAllChildActions();

    SilverActionResult Validate();

    List<SilverActionResult> ValidateAll();

    List<VariableInUseLog> VariableIsInUse(ActionVariableMeta avm);
}
