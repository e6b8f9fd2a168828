/*
 * Ends a method by listing the values it hands back: ReturnParameters holds the configured
 * sources, while ReturnResults is kept out of JSON. The in-use methods scan those parameters by
 * name and by id before appending the base results. Validate flags every return parameter whose
 * value is empty. This is an error for collection, file, data and entity types, and a warning for
 * all others.
 */
using Newtonsoft.Json;
using Silver.Core;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class ReturnAction : BaseAction, IEndingAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Return";

        [UsesVariableId]
        [UsesVariableName]
        public List<ActionVariableDynamicMeta> ReturnParameters { get; set; } = new List<ActionVariableDynamicMeta>();

        [JsonIgnore]
        public List<ActionVariable> ReturnResults { get; set; }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var varUsed = new List<VariableInUseLog>();

            foreach (var parameter in ReturnParameters)
            {
                CheckVariableInUs(parameter.Parameter, variableName, "ReturnParameters", ref varUsed, newVariableName);
            }

            var fromBase = base.VariableNameIsInUse(variableName, newVariableName);

            varUsed.AddRange(fromBase);

            return varUsed;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var varUsed = new List<VariableInUseLog>();

            foreach (var parameter in ReturnParameters)
            {
                // Matches on the parameter's Value and adds one entry per matching parameter.
                if (parameter.Parameter.Value == variableId)
                {
                    varUsed.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "ReturnParameters",
                        VariableValue = "Variable is targeted in " + DisplayName + " " + Name
                    });
                }
            }

            var fromBase = base.VariableIdInUse(variableId);

            varUsed.AddRange(fromBase);

            return varUsed;
        }
        public override SilverActionResult Validate()
        {
            var validationResult = base.Validate();

            // Only parameters with a null or empty Value are visited. Example: an empty Text
            // parameter gives a warning, while an empty DataTable parameter gives an error.
            foreach (var param in ReturnParameters.Where(x => string.IsNullOrEmpty(x.Parameter.Value)))
            {
                switch (param.Type)
                {
                    case ActionVariableTypes.TextArray:
                    case ActionVariableTypes.NumberArray:
                    case ActionVariableTypes.Data:
                    case ActionVariableTypes.File:
                    case ActionVariableTypes.OledbImage:
                    case ActionVariableTypes.FileCollection:
                    case ActionVariableTypes.DataRow:
                    case ActionVariableTypes.DataTable:
                    case ActionVariableTypes.Excel:
                    case ActionVariableTypes.Word:
                    case ActionVariableTypes.BusinessEntity:
                    case ActionVariableTypes.BusinessEntityList:
                    case ActionVariableTypes.BusinessEntityProperty:
                        validationResult.Errors.Add(new Error($"{param.Name} is a return parameter and it is not filled!", this.ActionId));
                        break;
                    // The default branch covers the scalar types and any type not listed above.
                    default:
                        validationResult.Errors.Add(new Warning($"{param.Name} is a return parameter and it is not filled!", this.ActionId));
                        break;
                }
            }

            return validationResult;
        }
    }
}
