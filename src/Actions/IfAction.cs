/*
 * Describes a branching action that evaluates OR groups of constraints and has two exits,
 * SecondAction and ThirdAction, labelled by FirstActionLabel and SecondActionLabel. The exit
 * setters keep the Parent links of the action graph consistent, and the OrConstraint setter hooks
 * collection changes to PropertyChange. VariableNameIsInUse flattens all groups to find and rename
 * variable references. GetLocalVariables publishes a Boolean result, and Validate reports an empty
 * condition set and Security parameters with no property selected.
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.Actions;

/// <summary>
/// Check a value to continue the flow
/// </summary>
public class IfAction : BaseAction, IDoubleExitAction, IAction, IBaseEditModel, IActionOrConstraints, ISetupDepandantAction
{

    /// <summary>
    /// Backing fields for the two exits; the setters assign them only after updating Parent.
    /// </summary>
    private IAction secondAction;

    private IAction thirdAction;
    [Newtonsoft.Json.JsonIgnore]
    public override string DisplayName { get; set; } = "If";
    /// <summary>
    /// Replaced in the constructor, so this initial instance never receives the change handler.
    /// </summary>
    private ObservableCollection<ConstraintsEditModel> orConstraint = new ObservableCollection<ConstraintsEditModel>();

    /// <summary>
    /// Default display texts, "True" and "False", for the two exits.
    /// </summary>
    public string FirstActionLabel { get; set; } = "True";
    public string SecondActionLabel { get; set; } = "False";

    /// <summary>
    /// Goes through the property setter instead of the field, so the new collection gets the
    /// CollectionChanged handler that calls PropertyChange.
    /// </summary>
    public IfAction()
    {
        OrConstraint = new ObservableCollection<ConstraintsEditModel>();
    }

    /// <summary>
    /// Keeps the graph's Parent links in step: a new exit gets this step as parent, and a removed
    /// one has its parent cleared.
    /// </summary>
    public IAction SecondAction { get => secondAction; set { if (value == null) { if (secondAction != null) { secondAction.Parent = null; } } else { value.Parent = this; } secondAction = value; } }

    [XmlElement(ElementName = "WhereConstraint")]
    [UsesVariableName]
    public ObservableCollection<ConstraintsEditModel> OrConstraint
    {
        get { return orConstraint; }
        set
        {
            // ObservableCollection raises this when groups are added, removed, replaced, moved or
            // reset, but not when constraints inside a group change.
            value.CollectionChanged += (x, y) =>
            {
                PropertyChange();
            };
            orConstraint = value;
        }

    }

    /// <summary>
    /// Same Parent handling as SecondAction: a non-null value is parented to this action, and
    /// clearing the exit sets the old child's Parent to null.
    /// </summary>
    public IAction ThirdAction { get => thirdAction; set { if (value == null) { if (thirdAction != null) { thirdAction.Parent = null; } } else { value.Parent = this; } thirdAction = value; } }

    public bool PostSetupBreakpoint { get; set; }
    public bool Result { get; set; }

    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        List<VariableInUseLog> report = new List<VariableInUseLog>();

        // SelectMany merges every OR group into one sequence, so constraints from all groups are
        // searched and renamed alike, and all entries are logged under OrConstraint.
        foreach (var constraint in OrConstraint.SelectMany(x => x.Constraint))
        {
            if (constraint.PropertyParameter.Value != null && constraint.PropertyParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                    constraint.PropertyParameter.Value = constraint.PropertyParameter.Value.Replace(variableName, newVariableName);
                report.Add(new VariableInUseLog
                {
                    Action = this,
                    PropertyName = nameof(OrConstraint),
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
                    PropertyName = nameof(OrConstraint),
                    VariableValue = constraint.PropertyValueParameter.Value
                });
            }
        }

        var baseReport = base.VariableNameIsInUse(variableName, newVariableName);
        report.AddRange(baseReport);
        return report;
    }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        List<ActionVariableMeta> localVariables = base.GetLocalVariables();
        // One Boolean variable with an empty second name, whose Source is this action's ActionId.
        localVariables.Add(new ActionVariableMeta(this, "IfResult", "", "IfResult", ActionVariableTypes.Boolean) { Source = ActionId });
        return localVariables;
    }

    /// <summary>
    /// Works on the flattened constraints of all groups: having none at all gives one Warning,
    /// while otherwise each Security check adds at most one Error, however many constraints fail
    /// it.
    /// </summary>
    public override SilverActionResult Validate()
    {
        var baseResult = base.Validate();

        var constraints = OrConstraint.SelectMany(x => x.Constraint);
        if (constraints.Count() == 0)
        {
            baseResult.Errors.Add(new Warning("If action does not have any condition. this will always return true!", ActionId));
        }
        else
        {
            // A Security-typed parameter counts as unset when its Value is null or empty; the
            // property side and the value side are tested separately and report the same message.
            if (constraints.Any(x => x.PropertyParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyParameter.Value)))
            {
                baseResult.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
            }
            if (constraints.Any(x => x.PropertyValueParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyValueParameter.Value)))
            {
                baseResult.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
            }
        }
        return baseResult;
    }
}
