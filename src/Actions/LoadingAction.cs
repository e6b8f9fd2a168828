/*
 * Defines a step that turns a loading indicator on or off with an optional text. Its only logic is
 * reporting, and on rename rewriting, a variable name found inside that text, before appending the
 * base class's matches.
 */
using Silver.Core;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class LoadingAction : BaseAction
    {

        public bool IsLoading { get; set; }
        [UsesVariableName]
        public SilverParameter LoadingText { get; set; }

        /// <summary>
        /// Uses substring matching and in-place Replace, as LoadFileAction does, so a name inside a
        /// longer word is also matched and replaced.
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();
            // LoadingText is not initialized here, as on a hide-loading step; a null parameter or
            // Value is skipped.
            if (this.LoadingText?.Value != null)
            {
                if (this.LoadingText.Value.Contains(variableName))
                {
                    if (newVariableName != null)
                    {
                        this.LoadingText.Value = LoadingText.Value.Replace(variableName, newVariableName);
                    }
                    result.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "LoadingText",
                        VariableValue = LoadingText.Value
                    });
                }
            }

            var resultBase = base.VariableNameIsInUse(variableName, newVariableName);
            result.AddRange(resultBase);
            return result;
        }
        /// <summary>
        /// Newtonsoft.Json does not write this, so instances report the initializer's
        /// "LoadingAction".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]        
        public override string DisplayName { get; set; } =  "LoadingAction";

    }
}
