/*
 * Holds an order number and size, minimum and maximum sizings that stay null until set; GetSizing
 * hands the three to a new GridCellTemplateModel and returns its sizing string.
 */
using Silver.Models.Template;

namespace EvneZo.Models.Layout
{
    public class RowColumnModel : IGridTemplateModel
    {
        public Sizing MaxSize { get; set; }
        public Sizing MinSize { get; set; }
        public int OrderNumber { get; set; }
        public Sizing Size { get; set; }
        public string GetSizing() => new GridCellTemplateModel { Size = Size, MinSize = MinSize, MaxSize = MaxSize }.GetSizing();
    }
}
