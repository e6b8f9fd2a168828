/*
 * Defines a starting step that fires on an event type, optionally tied to a target controller, and
 * is guarded by a collection of constraint groups. It offers later steps an EventType text
 * variable and a business entity variable named after TargetController. Validate requires a target
 * for entity and sub-controller events only. Validate also flattens every group's constraints to
 * warn when none exist and to report Security-typed parameters with no property selected.
 * BusinessEntityInUse matches TargetController exactly and then adds the base class's matches.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Silver.Core;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Silver.Models.Actions;
public class EventAction : BaseAction, IStartingAction, IActionOrConstraints
{
    [JsonIgnore]
    public override string DisplayName { get; set; } = "EventAction";
    /// <summary>
    /// This starts as an empty collection so that Validate can flatten it without a null check.
    /// </summary>
    [UsesBusinessEntity]
    [UsesBusinessEntityProperty]
    public ObservableCollection<ConstraintsEditModel> OrConstraint { get; set; } = new ObservableCollection<ConstraintsEditModel>();


    public string AiSummary { get; set; }
    [UsesBusinessEntity]
    public string TargetController { get; set; }


    public EventActionType EventType { get; set; }


    public bool Published { get; set; }

    public bool CancelOnError { get; set; }

    public string GroupName { get; set; }

    public ActionDebugConfiguration DebugConfiguration { get; set; }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        var result = base.GetLocalVariables();

        result.Add(new ActionVariableMeta(this, "EventType", "EventType", "EventType", ActionVariableTypes.Text));
        // The name and SourceAction are built from TargetController; when it is null they end
        // in an empty name rather than failing.
        result.Add(new ActionVariableMeta(
               action: this,
               name: "BusinessEntity:" + TargetController,
               variable: "BusinessEntityVariable",
               localName: "LocalBusinessEntity",
               type: ActionVariableTypes.BusinessEntity)
        {
            BusinessEntityName = TargetController,
            Source = this.TargetController,
            SourceAction = Name + ":" + TargetController,
        });
        return result;

    }

    public override List<VariableInUseLog> BusinessEntityInUse(String businessEntityName)
    {
        var result = new List<VariableInUseLog>();
        // The match is exact and case-sensitive, and the base class's entries follow this action's
        // own entry.
        if (this.TargetController == businessEntityName)
        {
            result.Add(new VariableInUseLog { Action = this, PropertyName = "TargetController", VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}" });
        }
        var fromBase = base.BusinessEntityInUse(businessEntityName);
        result.AddRange(fromBase);
        return result;
    }
    public override SilverActionResult Validate()
    {
        var result = base.Validate();
        // Only the entity and sub-controller event types listed first require TargetController;
        // OnUserLogin and any other value skip the check.
        switch (EventType)
        {
            case EventActionType.OnGetEntity:
            case EventActionType.OnSubControllerLoad:
            case EventActionType.OnCreateEntity:
            case EventActionType.OnUpdateEntity:
            case EventActionType.OnSubControllerUpdate:
            case EventActionType.OnDeleteEntity:
            case EventActionType.OnSubControllerDelete:
                if (string.IsNullOrEmpty(TargetController))
                {
                    result.Errors.Add(new Error("Target is not selected!", ActionId));
                }

                break;
            case EventActionType.OnUserLogin:

                break;

            default:
                break;
        }


        // SelectMany flattens all groups, so two groups holding 0 and 3 constraints give 3, and
        // groups that are all empty count as no condition.
        var constraints = this.OrConstraint.SelectMany(x => x.Constraint);

        // The query is lazy, so Count() and each Any() below enumerate the groups again.
        if (constraints.Count() == 0)
        {
            result.Errors.Add(new Warning("If action does not have any condition. this will always return true!", ActionId));
        }
        else
        {
            // The two checks share one message, so a constraint broken on both sides adds two
            // identical errors.
            if (constraints.Any(x => x.PropertyParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyParameter.Value)))
            {
                result.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
            }

            if (constraints.Any(x => x.PropertyValueParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyValueParameter.Value)))
            {
                result.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
            }
        }


        return result;
    }
}
