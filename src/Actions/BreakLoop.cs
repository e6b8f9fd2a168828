/*
 * Break action that ends the loop whose action id is stored in LoopTarget. It reports that id when
 * callers ask whether an action id is in use, so the loop it points at can be found before that
 * loop is removed. Validation warns when no target is set.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.EditModel;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class BreakLoop : BaseAction, ILoopDependable, IEndingAction
    {
        [JsonIgnore] public override string DisplayName { get; set; } = "Break";

        [UsesActionId]
        public string LoopTarget { get; set; }

        public override List<VariableInUseLog> ActionIdInUse(string actionId)
        {
            var variablesInUse = new List<VariableInUseLog>();
            // The ids are compared exactly and case-sensitively.
            if (LoopTarget == actionId)
            {
                variablesInUse.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = nameof(LoopTarget),
                    VariableValue = $"Lookup is targeted in Break {Name}"
                });
            }

            // This class's own entry comes first, followed by whatever the base class reports.
            var nestedResult = base.ActionIdInUse(actionId);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }

        public override SilverActionResult Validate()
        {
            var validation = base.Validate();
            if (string.IsNullOrEmpty(LoopTarget)) validation.Errors.Add(new Warning("Loop target not selected. break could not work!", ActionId));
            return validation;

        }
    }
}
