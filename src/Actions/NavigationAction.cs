/*
 * Ends a flow with a navigation target held in Navigation, and exposes one Text local named
 * Navigation.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class NavigationAction : BaseAction, IEndingAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Navigation";

        [UsesVariableName]
        public string Navigation { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var localVariables = base.GetLocalVariables();
            localVariables.Add(new ActionVariableMeta(this, "Navigation", "Navigation", "Navigation", ActionVariableTypes.Text));

            return localVariables;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            // This override adds no entries of its own, so the result matches the base list
            // exactly.
            var varUsed = new List<VariableInUseLog>();

            var fromBase = base.VariableNameIsInUse(variableName, newVariableName);

            varUsed.AddRange(fromBase);

            return varUsed;
        }
    }
}
