/*
 * Source-backed grid cell that holds a text value, empty by default.
 */
using Silver.Models.Actions;

namespace Silver.Models.Dashboard.Grid
{
    public class GridTextItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Text";
        public string TextValue { get; set; } = "";
    }

}
