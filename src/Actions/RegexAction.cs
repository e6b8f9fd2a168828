/*
 * Defines an action that stores a regex pattern string and describes the four text variables it
 * exposes, each tagged with a source label built from the action's Name.
 */
using Newtonsoft.Json;
using Silver.Models;
using System;
using System.Collections.Generic;

namespace Silver.Models.Actions {
    public class RegexAction : BaseAction {
        /// <summary>
        /// JsonIgnore keeps DisplayName out of serialized JSON, so a deserialized action keeps the
        /// initializer's value.
        /// </summary>
        [JsonIgnore()]
        public override string DisplayName { get; set; } = "RegexAction";

        public string RegexValue { get; set; }
        /// <summary>
        /// Builds a new list on each call, so each SourceAction reflects the Name at call time; for
        /// example, Name "Find" gives "RegexAction:Find".
        /// </summary>
        public override System.Collections.Generic.List<ActionVariableMeta> GetLocalVariables() {
            var localVariables = new System.Collections.Generic.List<ActionVariableMeta>();
            localVariables.Add(new ActionVariableMeta(this) {
                    Name = "Name",
                    SourceAction = ("RegexAction:" + Name),
                    Variable = "Name",
                    Type = ActionVariableTypes.Text,
                });
            localVariables.Add(new ActionVariableMeta(this) {
                    Name = "Description",
                    SourceAction = ("RegexAction:" + Name),
                    Variable = "Description",
                    Type = ActionVariableTypes.Text,
                });
            localVariables.Add(new ActionVariableMeta(this) {
                    Name = "LookupName",
                    SourceAction = ("RegexAction:" + Name),
                    Variable = "LookupName",
                    Type = ActionVariableTypes.Text,
                });
            // The displayed name here is RegexResult, while its Variable key is Result.
            localVariables.Add(new ActionVariableMeta(this) {
                    Name = "RegexResult",
                    SourceAction = ("RegexAction:" + Name),
                    Variable = "Result",
                    Type = ActionVariableTypes.Text,
                });
            return localVariables;
        }
    }
}
