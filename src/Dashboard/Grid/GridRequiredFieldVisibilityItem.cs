/*
 * Grid cell with no settings of its own, shown as "Required Fields".
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridRequiredFieldVisibilityItem : GridBaseItem
    {
        public override string LayoutTypeName => "Required Fields";
     }
}
