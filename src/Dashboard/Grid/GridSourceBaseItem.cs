/*
 * Base for grid cells that fill their content from a method action; IsMethodSelected tells whether
 * that action points at a method.
 */
using Silver.Models.Actions;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public class GridSourceBaseItem : GridBaseItem
    {
        /// <summary>
        /// The method that will collect the data to fill the component
        /// </summary>
        public MethodCallerAction SourceMethodAction { get; set; }

        public override string LayoutTypeName => "Source Base";
        /// <summary>
        /// The System.Text.Json JsonIgnore keeps ReturnedVariables out of that serializer's output.
        /// </summary>
        [JsonIgnore]
        public List<ActionVariableMeta> ReturnedVariables { get; set; }

        /// <summary>
        /// True only when the action exists and its MethodId parses as a GUID; null, "" or "abc"
        /// give false.
        /// </summary>
        public bool IsMethodSelected()
        {
            if (SourceMethodAction != null && SourceMethodAction.MethodId != null && Guid.TryParse(SourceMethodAction.MethodId, out _))
                return true;
            return false;
        }
    }
}
