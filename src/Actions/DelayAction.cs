using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Silver.Models.Actions
{
    /// <summary>
    /// Step that waits a set number of seconds; its length is also published as a numeric variable.
    /// </summary>
    public class DelayAction : BaseAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Delay";
        /// <summary>
        /// The attribute and the initializer both use 2, so an omitted value deserializes to the
        /// same two seconds.
        /// </summary>
        [DefaultValue(2)]
        public int Seconds { get; set; } = 2;

        /// <summary>
        /// Gets the local variables for this action for binding purposes
        /// </summary>
        /// <returns>List of ActionVariableMeta</returns>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var retval = base.GetLocalVariables();
            // Exposes the configured wait under the local name "Seconds" as a Number.
            retval.Add(new ActionVariableMeta(this, "Delay Time", "Seconds", "Seconds", ActionVariableTypes.Number));
            return retval;
        }
    }
}
