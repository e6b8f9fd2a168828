/*
 * Describes an action that reads a lookup named by TargetName, filtered by Constraints and paged
 * by Skip and Take or by their parameter forms. GetLocalVariables exposes the lookup name, a
 * DataTable tagged with that lookup, a result count and a failure message to later actions. The
 * in-use methods find references by variable name, by variable id and by lookup name, and they
 * rewrite variable names in place when a new name is given. CleanLocalVariables clears the
 * pagination results, and Validate checks the pagination, the lookup name and the constraints.
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.Actions;

public class GetLookupAction : BaseAction, ISetupDepandantAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
{
    [Newtonsoft.Json.JsonIgnore]
    public override string DisplayName { get; set; } = "GetLookup";
    /// <summary>
    /// Holds a lookup name rather than an entity name; LookupNameIsInUse compares against it.
    /// </summary>
    [UsesLookupName]
    public string TargetName { get; set; }
    private ConstraintsEditModel constraints = new ConstraintsEditModel();
    /// <summary>
    /// The setter assigns the field directly, without going through SetValue.
    /// </summary>
    [UsesVariableName]
    public ConstraintsEditModel Constraints { get => constraints; set => constraints = value; }
    /// <summary>
    /// /Suppress Notification from the creation operation
    /// </summary>
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }
    /// <summary>
    /// Unlike GetEntityListAction, Take has no initializer here and starts at 0; both
    /// SilverParameters start as null.
    /// </summary>
    public int Skip { get; set; }
    public int Take { get; set; }
    [UsesVariableName]
    public SilverParameter SkipParameter { get; set; }
    [UsesVariableName]
    public SilverParameter TakeParameter { get; set; }
    public bool PostSetupBreakpoint { get; set; }
    public bool CancelOnError { get; set; }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        List<ActionVariableMeta> localVariables = base.GetLocalVariables();
        localVariables.Add(new ActionVariableMeta(this, "LookupName", "LookupName", "LookupName", ActionVariableTypes.Text));
        // LookupName on this meta carries TargetName as it is when the list is built, which links
        // the table to its lookup.
        localVariables.Add(new ActionVariableMeta(this, "DataTable", "DataTable", "LocalDataTable", ActionVariableTypes.DataTable) { LookupName = TargetName });
        localVariables.Add(new ActionVariableMeta(this, "LookupResultCount", "ResultCount", "ResultCount", ActionVariableTypes.Number) { CountSourceLocalName = "DataTable" });
        localVariables.Add(new ActionVariableMeta(this, "FailedMessage", "FailedMessage", "FailedMessage", ActionVariableTypes.Text));
        return localVariables;
    }
    /// <summary>
    /// The pagination parameters go through CheckVariableInUs, and each constraint side is then
    /// matched by substring and replaced in place when newVariableName is not null. Entries are
    /// logged under "Constraints", and the base results come last.
    /// </summary>
    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        List<VariableInUseLog> report = new List<VariableInUseLog>();

        if (SkipParameter != null)
            CheckVariableInUs(SkipParameter, variableName, nameof(SkipParameter), ref report, newVariableName);

        if (TakeParameter != null)
            CheckVariableInUs(TakeParameter, variableName, nameof(TakeParameter), ref report, newVariableName);

        foreach (var constraint in Constraints.Constraint)
        {
            if (constraint.PropertyParameter.Value != null && constraint.PropertyParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                    constraint.PropertyParameter.Value = constraint.PropertyParameter.Value.Replace(variableName, newVariableName);
                report.Add(new VariableInUseLog
                {
                    Action = this,
                    PropertyName = "Constraints",
                    VariableValue = constraint.PropertyParameter.Value
                });
            }
            if (constraint.PropertyValueParameter.Value != null && constraint.PropertyValueParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                    constraint.PropertyValueParameter.Value = constraint.PropertyValueParameter.Value.Replace(variableName, newVariableName);
                report.Add(new VariableInUseLog
                {
                    Action = this,
                    PropertyName = "Constraints",
                    VariableValue = constraint.PropertyValueParameter.Value
                });
            }
        }
        var baseReport = base.VariableNameIsInUse(variableName, newVariableName);
        report.AddRange(baseReport);
        return report;
    }

    /// <summary>
    /// Matches only IncomingVariables parameters whose Value equals variableId exactly, adding at
    /// most one entry each for Skip and Take.
    /// </summary>
    public override List<VariableInUseLog> VariableIdInUse(string variableId)
    {
        var baseResult = base.VariableIdInUse(variableId);
        if (SkipParameter?.ParameterType == SilverParameterType.IncomingVariables && SkipParameter.Value == variableId)
        {
            baseResult.Add(new VariableInUseLog
            {
                Action = this,
                PropertyName = "SkipParameter",
                VariableValue = "Variable is used by pagination Skip."
            });
        }
        if (TakeParameter?.ParameterType == SilverParameterType.IncomingVariables && TakeParameter.Value == variableId)
        {
            baseResult.Add(new VariableInUseLog
            {
                Action = this,
                PropertyName = "TakeParameter",
                VariableValue = "Variable is used by pagination Take."
            });
        }
        return baseResult;
    }

    /// <summary>
    /// Exact comparison with TargetName; a match adds one entry ahead of the base entries.
    /// </summary>
    public override List<VariableInUseLog> LookupNameIsInUse(string lookupName)
    {
        List<VariableInUseLog> report = new();
        if (TargetName == lookupName)
        {
            report.Add(new VariableInUseLog
            {
                Action = this,
                PropertyName = "TargetName",
                VariableValue = $"Lookup {lookupName} is targeted in {DisplayName}: {Name}"
            });
        }
        report.AddRange(base.LookupNameIsInUse(lookupName));
        return report;
    }

    /// <summary>
    /// Nulls the pagination parameter results after base cleanup, skipping any parameter that is
    /// not set.
    /// </summary>
    public override void CleanLocalVariables()
    {
        base.CleanLocalVariables();
        if (SkipParameter != null)
            SkipParameter.Result = null;

        if (TakeParameter != null)
            TakeParameter.Result = null;
    }

    /// <summary>
    /// A missing lookup name is an Error. The constraint check runs even when no lookup is selected
    /// and adds at most one Warning.
    /// </summary>
    public override SilverActionResult Validate()
    {
        var baseResult = base.Validate();

        ValidatePaginationParameter(baseResult, SkipParameter, "Skip", true);
        ValidatePaginationParameter(baseResult, TakeParameter, "Take", true);
        if (string.IsNullOrEmpty(TargetName))
        {
            baseResult.Errors.Add(new Error("LookupName is not selected!", ActionId));
        }
        if (Constraints.Constraint.Any(x => string.IsNullOrEmpty(x.PropertyName)))
        {
            baseResult.Errors.Add(new Warning("There are unset properties in where constraints. and will be ignored in the evaluation", ActionId));
        }

        return baseResult;
    }

    #region Result Found

    /// <summary>
    /// Ignored by all three serializers, so the flag is never stored.
    /// </summary>
    [XmlIgnore]
    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public bool ResultFoundStatus { get; set; }

    #endregion
}
