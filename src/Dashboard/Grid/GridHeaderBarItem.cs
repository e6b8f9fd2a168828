/*
 * Header bar grid cell whose orientation is exposed through IGridOriantation.
 */
using Silver.Models.Enums;

namespace Silver.Models.Dashboard.Grid
{
    public class GridHeaderBarItem : GridBaseItem, IGridOriantation
    {
        public Orientation Orientation { get; set; }
        public override string LayoutTypeName => "HeaderBar";

     }
}
