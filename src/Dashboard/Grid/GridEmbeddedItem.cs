/*
 * Source-backed grid cell with a single Source string, shown as "Embedded".
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridEmbeddedItem : GridSourceBaseItem
    {  
        public override string LayoutTypeName => "Embedded";
        public string Source { get; set; }
    }

}
