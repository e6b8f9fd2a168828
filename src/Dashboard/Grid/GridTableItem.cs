/*
 * A grid source item that always reports its layout type name as "Table".
 */
namespace Silver.Models.Dashboard.Grid {
    public class GridTableItem : GridSourceBaseItem {
        public override string LayoutTypeName => "Table";

        public GridTableItem(){}
        
    }
}
