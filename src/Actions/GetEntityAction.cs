/*
 * Describes an action that fetches one business entity of the type named by TargetName, found
 * either through the TargetIdentifier parameter or through WhereConstraints; TargetType decides
 * which of the two Validate checks. GetLocalVariables publishes the values the action offers to
 * later actions, including an entity variable tagged with the SourceAction string
 * "{Name}:{TargetName}". SetName rewrites that same string on the outgoing metas, so both methods
 * must keep one format. BusinessEntityInUse and VariableNameIsInUse report references for editors,
 * and VariableNameIsInUse also edits values in place when it is given a new name. Each override
 * merges its own findings with the base class result.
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
/// <summary>
/// Chooses which match is taken when several qualify; the Display attribute gives SingleInList the
/// label "Single" wherever DataAnnotations display names are read.
/// </summary>
public enum GetEntityType
{
    FirstInList,
    [Display(Name = "Single")]
    SingleInList,
    Last
}
/// <summary>
/// Drives the switch in Validate: Identifier requires TargetIdentifier.Value, Condition inspects
/// WhereConstraints, and First and Last get no extra check there.
/// </summary>
public enum TargetType
{
    Identifier,
    Condition,
    First,
    Last
}
/// <summary>
/// Gets an entity from a target
/// </summary>
public class GetEntityAction : BaseAction, IActionWhereConstraints, ISetupDepandantAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
{

    [Newtonsoft.Json.JsonIgnore]
    public override string DisplayName { get; set; } = "Get Entity";
    /// <summary>
    /// /Suppress Notification from the creation operation
    /// </summary>
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }
    /// <summary>
    /// Each entry becomes one BusinessEntityList local variable in GetLocalVariables, with the key
    /// as its first name and in the local name "SubController:{key}", and the value as its second
    /// argument.
    /// </summary>
    public Dictionary<string, string> IncludedSubControllers { get; set; } = new Dictionary<string, string>();
    public GetEntityType EntityType { get; set; }
    public TargetType TargetType { get; set; }

    /// <summary>
    /// business entity that fetch will be targeted by
    /// </summary>
    [UsesBusinessEntity]
    public string TargetName { get; set; }

    /// <summary>
    /// in case of using identifier to fetch (target type).
    /// </summary>
    [UsesVariableName] public SilverParameter TargetIdentifier { get; set; } = new SilverParameter();

    /// <summary>
    /// Starts from the base list and appends, in order, the target name, identifier and failure
    /// message as Text, then the fetched entity. The entity meta embeds TargetName: with TargetName
    /// "Customer" and an action named "Load", its name is "GetEntityResult:Customer" and its
    /// SourceAction is "Load:Customer". These strings are computed on each call, so they follow the
    /// current TargetName and Name.
    /// </summary>
    public override List<ActionVariableMeta> GetLocalVariables()
    {
        List<ActionVariableMeta> localVariables = base.GetLocalVariables();
        localVariables.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
        localVariables.Add(new ActionVariableMeta(this, "TargetIdentifier", "TargetIdentifier", "TargetIdentifier", ActionVariableTypes.Text));
        localVariables.Add(new ActionVariableMeta(this, "FailedMessage", "FailedMessage", "FailedMessage", ActionVariableTypes.Text));
        localVariables.Add(new ActionVariableMeta(this, $"GetEntityResult:{TargetName}", "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity) { BusinessEntityName = TargetName, BusinessEntityValue = TargetName, Source = TargetName, SourceAction = $"{Name}:{TargetName}" });
        foreach (var includedSubController in IncludedSubControllers)
        {
            localVariables.Add(new ActionVariableMeta(this, includedSubController.Key, includedSubController.Value, $"SubController:{includedSubController.Key}", ActionVariableTypes.BusinessEntityList));
        }
        // Called only after every variable, sub-controller lists included, has been added, so it
        // receives the complete list.
        ActionVariableMeta.AddCollectionCountVariables(this, localVariables);
        return localVariables;
    }

    private ConstraintsEditModel whereConstraints = new ConstraintsEditModel();

    [UsesVariableName]
    [XmlElement(ElementName = "WhereConstraint")]
    public ConstraintsEditModel WhereConstraints { get => whereConstraints; set => SetValue(ref whereConstraints, value); }

    /// <summary>
    /// Follows the XmlSerializer ShouldSerialize&lt;Property&gt; convention: the WhereConstraint
    /// element is written only when at least one constraint exists, and a null model is treated as
    /// empty.
    /// </summary>
    public bool ShouldSerializeWhereConstraints()
    {
        return (WhereConstraints != null) && WhereConstraints.Constraint.Count > 0;
    }
    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }

    #region Result Found

    /// <summary>
    /// Excluded from XmlSerializer, Newtonsoft and System.Text.Json output, so the flag is never
    /// saved with the action.
    /// </summary>
    [XmlIgnore]
    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public bool ResultFoundStatus { get; set; }

    #endregion

    /// <summary>
    /// Runs after base.SetName, so the rebuilt SourceAction reads Name as it stands after the base
    /// call. Only metas whose Variable starts with "BusinessEntity" are touched, in both the
    /// outgoing and the cascaded lists, and they get the same "{Name}:{TargetName}" format that
    /// GetLocalVariables produces.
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
    /// Case-sensitive exact comparison with TargetName; a match adds one entry ahead of whatever
    /// the base class reports.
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
    /// Matching is by substring, and when newVariableName is given every occurrence is replaced in
    /// place before the entry is logged, so the log shows the updated value. For example, a value
    /// "OrderTotal" with variableName "Order" and newVariableName "Sale" becomes "SaleTotal". With
    /// newVariableName null the method only reports and changes nothing.
    /// </summary>
    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        List<VariableInUseLog> report = new List<VariableInUseLog>();

        if (TargetIdentifier.Value != null && TargetIdentifier.Value.Contains(variableName))
        {
            if (newVariableName != null)
                TargetIdentifier.Value = TargetIdentifier.Value.Replace(variableName, newVariableName);
            report.Add(new VariableInUseLog
            {
                Action = this,
                PropertyName = "TargetIdentifier",
                VariableValue = TargetIdentifier.Value
            });
        }
        // Both sides of each constraint are checked independently, so a constraint whose two
        // parameters both contain the name produces two log entries.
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
    /// Findings are added to the base result, so base errors come first. A missing target is an
    /// Error.
    /// </summary>
    public override SilverActionResult Validate()
    {
        var baseResult = base.Validate();
        if (string.IsNullOrEmpty(TargetName))
        {
            baseResult.Errors.Add(new Error("Target is not selected!", ActionId));
        }
        switch (TargetType)
        {
            case TargetType.Identifier:
                // Only a null value is reported here; any non-null string passes.
                if (TargetIdentifier.Value is null)
                {
                    baseResult.Errors.Add(new Error("TargetIdentifier is not set!", ActionId));
                }
                break;
            case TargetType.Condition:
                // Constraints without a PropertyName cause one Warning in total rather than an
                // Error, matching the message that says they are skipped during evaluation.
                if (WhereConstraints.Constraint.Any(x => string.IsNullOrEmpty(x.PropertyName)))
                {
                    baseResult.Errors.Add(new Warning("There are unset properties in where constraints. and will be ignored in the evaluation", ActionId));
                }
                break;
            default:
                break;
        }
        return baseResult;
    }
}
