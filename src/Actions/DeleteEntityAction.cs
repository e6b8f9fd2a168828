/*
 * Defines an action that deletes one business entity, chosen by TargetName and TargetIdentifier,
 * and exposes both of them plus an error list as variables. Validate, BusinessEntityInUse and
 * VariableNameIsInUse let the setup be checked and let entity and variable names be found or
 * renamed.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;

namespace Silver.Models.Actions;

public class DeleteEntityAction : BaseAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult
{
    [JsonIgnore]
    public override string DisplayName { get; set; } = "Delete Entity";

    [UsesBusinessEntity]
    public string TargetName { get; set; }

    [UsesVariableName]
    public SilverParameter TargetIdentifier { get; set; } = new SilverParameter();
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }
    public bool CancelOnError { get; set; }

    public override SilverActionResult Validate()
    {
        var result = base.Validate();
        // TargetName is rejected when null or empty, but TargetIdentifier only when its Value is
        // null, so an empty identifier passes; neither check changes Result.
        if (string.IsNullOrEmpty(TargetName))
        {
            result.Errors.Add(new Error("Target is not selected!", ActionId));
        }

        if (TargetIdentifier.Value == null)
        {
            result.Errors.Add(new Error("TargetIdentifier is not set!", ActionId));
        }
        return result;
    }


    /// <summary>
    /// Adds three fixed variables after the base ones, with Errors exposed as a TextArray.
    /// </summary>
    public override List<ActionVariableMeta> GetLocalVariables()
    {
        var retval = base.GetLocalVariables();

        retval.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
        retval.Add(new ActionVariableMeta(this, "TargetIdentifier", "TargetIdentifier", "TargetIdentifier", ActionVariableTypes.Text));
        retval.Add(new ActionVariableMeta(this, "Errors", "Errors", "Errors", ActionVariableTypes.TextArray));

        return retval;
    }

    public override List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
    {
        var retval = new List<VariableInUseLog>();
        // Entity names match only by exact, case-sensitive equality.
        if (TargetName == businessEntityName)
        {
            retval.Add(new VariableInUseLog { Action = this, PropertyName = nameof(TargetName), VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}" });
        }
        var result = base.BusinessEntityInUse(businessEntityName);
        retval.AddRange(result);
        return retval;
    }

    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        var retval = new List<VariableInUseLog>();
        // Unlike the entity check, variable names are found by substring, and a rename replaces
        // every occurrence in the identifier.
        if (TargetIdentifier.Value != null && TargetIdentifier.Value.Contains(variableName))
        {
            if (newVariableName != null)
                TargetIdentifier.Value = TargetIdentifier.Value.Replace(variableName, newVariableName);
            retval.Add(new VariableInUseLog { Action = this, PropertyName = nameof(TargetIdentifier), VariableValue = TargetIdentifier.Value });
        }

        retval.AddRange(base.VariableNameIsInUse(variableName, newVariableName));
        return retval;
    }
}
