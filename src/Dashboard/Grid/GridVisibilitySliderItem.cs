namespace Silver.Models.Dashboard.Grid
{
    /// <summary>
    /// Its LayoutTypeName is the same label that the required-fields item uses.
    /// </summary>
    public class GridVisibilitySliderItem : GridBaseItem
    {
        public override string LayoutTypeName => "Required Fields";
    }
}
