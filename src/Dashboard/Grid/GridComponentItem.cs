using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    /// <summary>
    /// Custom grid type from 3rd party Dlls
    /// </summary>
    public class GridComponentItem : GridSourceBaseItem
    {
        /// <summary>
        /// The component is found by ComponentFullName. ComponentParameters carries its settings as
        /// string pairs.
        /// </summary>
        public override string LayoutTypeName => "Component";
        public string ComponentName { get; set; }
        public string ComponentFullName { get; set; } = "";
       
        public Dictionary<string, string> ComponentParameters { get; set; }
    }
}
