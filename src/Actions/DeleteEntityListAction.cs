/*
 * Defines a workflow step that deletes the records of a target business entity that match a set of
 * where constraints, with paging given either as fixed Skip/Take numbers or as bound parameters.
 * It offers later steps three local variables: the target name, a delete count and the resulting
 * entity list. Validate checks the paging parameters, the target and the constraints. The rename
 * and usage queries first collect this action's own matches and then append the base class's
 * results. CleanLocalVariables clears resolved paging results so the next run starts empty.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions;
public class DeleteEntityListAction : BaseAction, IActionWhereConstraints, IEntityAction, ICancelOnErrorAction, IActionExecutionResult
{

    [JsonIgnore]
    public override string DisplayName { get; set; } = "Delete EntityList";
    [UsesBusinessEntity]
    public string TargetName { get; set; }

    [UsesVariableName]
    [UsesBusinessEntityProperty]
    public EditModel.CopyAction.ConstraintsEditModel WhereConstraints { get; set; } = new();
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }

    /// <summary>
    /// Skip and Take default to 0 and 1000; Validate checks only SkipParameter and TakeParameter,
    /// passing true for Skip and false for Take.
    /// </summary>
    public int Skip { get; set; } = 0;

    [UsesVariableName]
    public SilverParameter SkipParameter { get; set; }

    [UsesVariableName]
    public SilverParameter TakeParameter { get; set; }

    public int Take { get; set; } = 1000;

    public bool CancelOnError { get; set; }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        var result = base.GetLocalVariables();

        result.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
        // CountSourceLocalName names the local name of the list variable declared on the next
        // line, which ties this count to that list.
        result.Add(new ActionVariableMeta(this, "DeleteCount", "DeleteCount", "SbeDeleteCount", ActionVariableTypes.Number) { CountSourceLocalName = "LocalBusinessEntityList" });
        result.Add(new ActionVariableMeta(this, "BusinessEntityList", "BusinessEntityList", "LocalBusinessEntityList", ActionVariableTypes.BusinessEntityList));
        return result;
    }

    /// <summary>
    /// A null WhereConstraints and one with an empty Constraint list are both left out of the JSON,
    /// and Validate treats both the same way.
    /// </summary>
    public bool ShouldSerializeWhereConstraints() // called by Newtonsoft.Json by naming convention
    {
        return WhereConstraints != null && WhereConstraints.Constraint.Count > 0;
    }

    public override List<VariableInUseLog> BusinessEntityInUse(String businessEntityName)
    {
        var result = new List<VariableInUseLog>();
        // The comparison is exact and case-sensitive, so "Order" does not match "order".
        if (this.TargetName == businessEntityName)
        {
            result.Add(new VariableInUseLog { Action = this, PropertyName = "TargetName", VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}" });
        }
        var fromBase = base.BusinessEntityInUse(businessEntityName);
        result.AddRange(fromBase);
        return result;
    }

    public override SilverActionResult Validate()
    {
        var result = base.Validate();

        // The paging checks run before the target and constraint checks, so their messages come
        // first in Errors.
        ValidatePaginationParameter(result, SkipParameter, "Skip", true);
        ValidatePaginationParameter(result, TakeParameter, "Take", false);

        if (string.IsNullOrEmpty(TargetName))
        {
            result.Errors.Add(new Error("Target is not selected!", ActionId));
        }

        // A missing filter is only a Warning, so the action still validates with no constraints.
        if (WhereConstraints == null || WhereConstraints.Constraint.Count == 0)
        {
            result.Errors.Add(new Warning("No where constraints are configured. This action may delete every record in the target business entity.", ActionId));
        }
        else if (WhereConstraints.Constraint.Any(x => string.IsNullOrEmpty(x.PropertyName)))
        {
            // This branch is reached only when at least one constraint exists; any constraint with
            // an empty PropertyName triggers it.
            result.Errors.Add(new Warning("There are unset properties in where constraints. and will be ignored in the evaluation", ActionId));
        }
        return result;
    }

    public override void CleanLocalVariables()
    {
        base.CleanLocalVariables();
        // A null parameter is skipped; an existing one keeps its configuration and loses only its
        // resolved Result.
        if (this.SkipParameter != null) this.SkipParameter.Result = null;
        if (this.TakeParameter != null) this.TakeParameter.Result = null;
    }

    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        var result = new List<VariableInUseLog>();

        if (SkipParameter != null)
        {
            // The shared result list is passed by ref so the helper can append its matches to it
            // directly.
            CheckVariableInUs(SkipParameter, variableName, "SkipParameter", ref result, newVariableName);
        }

        if (TakeParameter != null)
        {
            CheckVariableInUs(TakeParameter, variableName, "TakeParameter", ref result, newVariableName);
        }

        // A null WhereConstraints iterates an empty list. The match is a substring test, so
        // Replace rewrites every occurrence, e.g. renaming A to B turns "A+1" into "B+1".
        foreach (var constraints in WhereConstraints?.Constraint ?? new())
        {
            if (constraints.PropertyParameter.Value != null && constraints.PropertyParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                {
                    constraints.PropertyParameter.Value = constraints.PropertyParameter.Value.Replace(variableName, newVariableName);
                }
                result.Add(new VariableInUseLog { Action = this, PropertyName = "PropertyParameter", VariableValue = constraints.PropertyParameter.Value });
            }
        }

        // A second pass over the same list means that all PropertyParameter entries come before
        // all PropertyValueParameter entries.
        foreach (var constraints in WhereConstraints?.Constraint ?? new())
        {
            if (constraints.PropertyValueParameter.Value != null && constraints.PropertyValueParameter.Value.Contains(variableName))
            {
                if (newVariableName != null)
                {
                    constraints.PropertyValueParameter.Value = constraints.PropertyValueParameter.Value.Replace(variableName, newVariableName);
                }
                result.Add(new VariableInUseLog { Action = this, PropertyName = "PropertyValueParameter", VariableValue = constraints.PropertyValueParameter.Value });
            }
        }

        // The base receives the same newVariableName, so the properties it tracks are renamed in
        // the same call.
        var fromBase = base.VariableNameIsInUse(variableName, newVariableName);
        result.AddRange(fromBase);

        return result;
    }

    public override List<VariableInUseLog> VariableIdInUse(string variableId)
    {
        var result = new List<VariableInUseLog>();
        // Only IncomingVariables parameters store a variable id in Value; a null SkipParameter
        // makes the ?. comparison false.
        if (this.SkipParameter?.ParameterType == SilverParameterType.IncomingVariables && this.SkipParameter.Value == variableId)
        {
            result.Add(new VariableInUseLog { Action = this, PropertyName = "SkipParameter", VariableValue = $"Variable is used by pagination Skip." });
        }

        if (this.TakeParameter?.ParameterType == SilverParameterType.IncomingVariables && this.TakeParameter.Value == variableId)
        {
            result.Add(new VariableInUseLog { Action = this, PropertyName = "TakeParameter", VariableValue = $"Variable is used by pagination Take." });
        }

        result.AddRange(base.VariableIdInUse(variableId));
        return result;
    }
}
