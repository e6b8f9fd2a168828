/*
 * Describes a titled grid item with an id, a start and end column and row, a read-only layout type
 * name and an optional style.
 */
using Silver.Models.Template;

namespace Silver.Models.Dashboard.Grid
{
    public interface IGridBaseLayoutItem
    {
        string Title { get; set; }
        string Id { get; set; }
        int ColumnStart { get; set; }
        int ColumnEnd { get; set; }
        int RowStart { get; set; }
        int RowEnd { get; set; }
        string LayoutTypeName { get; }
        public UiStyleBase? Style { get; set; }
    }
}
