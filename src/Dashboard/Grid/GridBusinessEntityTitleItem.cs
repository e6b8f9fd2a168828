/*
 * Two grid cells that carry no data of their own and differ only in their layout type names.
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridBusinessEntityTitleItem : GridBaseItem
    {
        public override string LayoutTypeName => "BusinessEntity Title";
    }
    public class GridBusinessControllerTitleItem : GridBaseItem
    {
        public override string LayoutTypeName => "Controller Name";
    }
}
