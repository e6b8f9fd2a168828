/*
 * Grid cell with no settings of its own, shown as "Visibility Slider".
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridVisibilitySliderItem : GridBaseItem
    {
        public override string LayoutTypeName => "Visibility Slider";
    }
}
