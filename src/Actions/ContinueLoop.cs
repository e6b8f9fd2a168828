/*
 * Continue action that skips to the next pass of the loop whose action id is stored in LoopTarget.
 * It reports that id in action-id usage checks and flags a missing target during validation.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.EditModel;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class ContinueLoop : BaseAction, ILoopDependable, IEndingAction
    {
        [JsonIgnore] public override string DisplayName { get; set; } = "Continue";

        [UsesActionId]
        public string LoopTarget { get; set; }

        public override List<VariableInUseLog> ActionIdInUse(string actionId)
        {
            var variablesInUse = new List<VariableInUseLog>();
            // The match is an exact string comparison with the target id, so this class adds at
            // most one entry per call.
            if (LoopTarget == actionId)
            {
                variablesInUse.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = nameof(LoopTarget),
                    VariableValue = $"Lookup is targeted in ContinueLoop action: {Name}"
                });
            }


            var nestedResult = base.ActionIdInUse(actionId);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }

        public override SilverActionResult Validate()
        {
            var validation = base.Validate();
            if (string.IsNullOrEmpty(LoopTarget))
            {
                // A missing target marks the overall result as Warning and also records an Error
                // entry.
                validation.Result = SilverActionResult.SilverActionsResults.Warning;
                validation.Errors.Add(new Error("Loop target not selected. Continue could not work!", ActionId));
            }

            return validation;
        }
    }
}
