/*
 * A loop action built on IfAction's OR-grouped constraints, with Break and Continue flags and
 * labels for its two exits. VariableNameIsInUse reports constraint values that contain a variable
 * name, and Validate adds checks on the loop conditions to the base validation.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class WhileLoopAction : IfAction, ILoopAction, IDoubleExitAction
    {
        public bool Break { get; set; }
        public bool Continue { get; set; }

        [JsonIgnore]
        public override string DisplayName { get; set; } = "WhileLoop";
        public string FirstActionLabel { get; set; } = "On Confirm";
        public string SecondActionLabel { get; set; } = "On Discard";

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();

            // Constraints from all OR groups are flattened. A plain substring test is used, so
            // "Total" also matches "SubTotal". Each side is logged separately, so one constraint
            // can give two entries.
            foreach (var constraints in OrConstraint.SelectMany(x => x.Constraint))
            {
                if (constraints.PropertyParameter.Value != null && constraints.PropertyParameter.Value.Contains(variableName))
                {
                    result.Add(new VariableInUseLog
                    {
                        Action = this,
                        PropertyName = nameof(OrConstraint),
                        VariableValue = constraints.PropertyParameter.Value
                    });
                }

                if (constraints.PropertyValueParameter.Value != null && constraints.PropertyValueParameter.Value.Contains(variableName))
                {
                    result.Add(new VariableInUseLog
                    {
                        Action = this,
                        PropertyName = nameof(OrConstraint),
                        VariableValue = constraints.PropertyValueParameter.Value
                    });
                }
            }
            var baseResult = base.VariableNameIsInUse(variableName);
            result.AddRange(baseResult);
            return result;
        }

        public override SilverActionResult Validate()
        {
            // Base results first, then the loop-condition checks are appended.
            var result = base.Validate();

            // With no constraint in any group, only a Warning is added rather than an Error.
            if (OrConstraint.SelectMany(x => x.Constraint).Count() == 0)
            {
                result.Errors.Add(new Warning("If action does not have any condition. this will always return true!", ActionId));
            }
            else
            {
                // A Security side with an empty value is a blocking Error. The property side and
                // the value side are tested separately, so up to two identical messages can be
                // added.
                if (OrConstraint.SelectMany(x => x.Constraint).Any(x => x.PropertyParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyParameter.Value)))
                {
                    result.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
                }

                if (OrConstraint.SelectMany(x => x.Constraint).Any(x =>  x.PropertyValueParameter.ParameterType == SilverParameterType.Security && string.IsNullOrEmpty(x.PropertyValueParameter.Value)))
                {
                    result.Errors.Add(new Error("Invalid constraint found: property set to Security type and Security property not selected!", ActionId));
                }
            }
            return result;
        }
    }
}
