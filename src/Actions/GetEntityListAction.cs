/*
 * Describes an action that fetches a list of business entities of the type named by TargetName,
 * filtered by WhereConstraints and paged by Skip and Take or by their parameter forms.
 * GetLocalVariables exposes the list, its count, the target name and a failure message to later
 * actions, and SetName keeps the list's SourceAction string in step after a rename. The in-use
 * methods find references by variable name, by variable id and by entity name. CleanLocalVariables
 * clears the pagination parameter results, and Validate checks the pagination parameters before
 * the target.
 */
using Silver.Core;
using Silver.Models.Actions.Graph;
using Silver.Models.EditModel;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.Actions;

public class GetEntityListAction : BaseAction, IActionWhereConstraints, ISetupDepandantAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
{
    [Newtonsoft.Json.JsonIgnore]
    public override string DisplayName { get; set; } = "Get EntityList";
    /// <summary>
    /// /Suppress Notification from the creation operation
    /// </summary>
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }

    /// <summary>
    /// Each paging value exists both as a plain int and as an optional SilverParameter; the
    /// parameters start as null, so every method that reads them checks for null first.
    /// </summary>
    public int Skip { get; set; }
    [UsesVariableName]
    public SilverParameter SkipParameter { get; set; }
    /// <summary>
    /// Defaults to 1000 when nothing else is set.
    /// </summary>
    public int Take { get; set; } = 1000;
    [UsesVariableName]
    public SilverParameter TakeParameter { get; set; }
    public GetEntityType EntityType { get; set; }

    /// <summary>
    /// business entity name to fetch.
    /// </summary>
    [UsesBusinessEntity]
    public string TargetName { get; set; }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        List<ActionVariableMeta> localVariables = base.GetLocalVariables();
        localVariables.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
        // CountSourceLocalName matches the local name "LocalBusinessEntityList" of the list meta
        // added below, which ties this count to that list.
        localVariables.Add(new ActionVariableMeta(this, "GetEntityListCount", "ResultCount", "ResultCount", ActionVariableTypes.Number) { CountSourceLocalName = "LocalBusinessEntityList" });
        localVariables.Add(new ActionVariableMeta(this, "FailedMessage", "FailedMessage", "FailedMessage", ActionVariableTypes.Text));
        // The list meta embeds TargetName: with TargetName "Order" and an action named "Fetch",
        // its name is "GetEntityListResult:Order" and its SourceAction is "Fetch:Order".
        localVariables.Add(new ActionVariableMeta(this, $"GetEntityListResult:{TargetName}", "BusinessEntityList", "LocalBusinessEntityList", ActionVariableTypes.BusinessEntityList) { BusinessEntityName = TargetName, Source = TargetName, SourceAction = $"{Name}:{TargetName}" });
        return localVariables;
    }
    private ConstraintsEditModel whereConstraints = new ConstraintsEditModel();

    [UsesVariableName]
    [XmlElement(ElementName = "WhereConstraint")]
    public ConstraintsEditModel WhereConstraints { get => whereConstraints; set => SetValue(ref whereConstraints, value); }

    /// <summary>
    /// Follows the XmlSerializer ShouldSerialize&lt;Property&gt; convention: the WhereConstraint
    /// element is written only when the model is non-null and holds at least one constraint.
    /// </summary>
    public bool ShouldSerializeWhereConstraints()
    {
        return (WhereConstraints != null) && WhereConstraints.Constraint.Count > 0;
    }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }

    #region Result Found

    /// <summary>
    /// Ignored by all three serializers, so the flag is not persisted with the action.
    /// </summary>
    [XmlIgnore]
    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public bool ResultFoundStatus { get; set; }

    #endregion

    /// <summary>
    /// Rebuilds SourceAction on outgoing and cascaded metas whose Variable starts with
    /// "BusinessEntity", reading Name after base.SetName and using the format GetLocalVariables
    /// produces.
    /// </summary>
    public override void SetName(string newName)
    {
        base.SetName(newName);
        foreach (var item in OutgoingVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
        {
            item.SourceAction = $"{Name}:{TargetName}";
        }
        foreach (var item in OutgoingCascadedVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
        {
            item.SourceAction = $"{Name}:{TargetName}";
        }
    }

    /// <summary>
    /// Exact comparison with TargetName; one entry is added ahead of the base class entries.
    /// </summary>
    public override List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
    {
        List<VariableInUseLog> report = new();
        if (TargetName == businessEntityName)
        {
            report.Add(new VariableInUseLog
            {
                Action = this,
                PropertyName = "TargetName",
                VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}"
            });
        }
        var baseReport = base.BusinessEntityInUse(businessEntityName);
        report.AddRange(baseReport);
        return report;
    }

    /// <summary>
    /// The pagination parameters go through the shared CheckVariableInUs helper, which receives the
    /// report by ref. The constraints are checked inline by substring and are rewritten in place
    /// when newVariableName is given. The base results are appended last.
    /// </summary>
    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        List<VariableInUseLog> report = new List<VariableInUseLog>();

        if (SkipParameter != null)
            CheckVariableInUs(SkipParameter, variableName, nameof(SkipParameter), ref report, newVariableName);

        if (TakeParameter != null)
            CheckVariableInUs(TakeParameter, variableName, nameof(TakeParameter), ref report, newVariableName);

        foreach (var constraint in WhereConstraints.Constraint)
        {
            if (constraint.PropertyParameter.Value != null && constraint.PropertyParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                    constraint.PropertyParameter.Value = constraint.PropertyParameter.Value.Replace(variableName, newVariableName);
                report.Add(new VariableInUseLog
                {
                    Action = this,
                    PropertyName = "WhereConstraints",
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
                    PropertyName = "WhereConstraints",
                    VariableValue = constraint.PropertyValueParameter.Value
                });
            }
        }

        var baseReport = base.VariableNameIsInUse(variableName, newVariableName);
        report.AddRange(baseReport);
        return report;
    }

    /// <summary>
    /// Unlike the name check, this matches only parameters of type IncomingVariables whose Value
    /// equals variableId exactly, and it appends to the base result instead of building a new list.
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
    /// Base cleanup runs first; after it, the cached Result of each pagination parameter that
    /// exists is set to null.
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
    /// Both pagination parameters are validated before the target. A missing target is only a
    /// Warning here, and the constraint check is skipped in that case.
    /// </summary>
    public override SilverActionResult Validate()
    {
        var baseResult = base.Validate();

        ValidatePaginationParameter(baseResult, SkipParameter, "Skip", true);
        ValidatePaginationParameter(baseResult, TakeParameter, "Take", true);

        if (string.IsNullOrEmpty(TargetName))
        {
            baseResult.Errors.Add(new Warning("Target is not selected!", ActionId));
        }
        else
        {
            if (WhereConstraints.Constraint.Any(x => string.IsNullOrEmpty(x.PropertyName)))
            {
                baseResult.Errors.Add(new Warning("There are unset properties in where constraints. and will be ignored in the evaluation", ActionId));
            }
        }
        return baseResult;
    }
}
