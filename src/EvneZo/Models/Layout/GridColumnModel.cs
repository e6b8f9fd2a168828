/*
 * Holds a column's order number and its size, minimum and maximum, each defaulting to 1 fr;
 * GetSizing copies the three into a new GridCellTemplateModel and returns that model's sizing
 * string.
 */
using Silver.Models.Template;

namespace EvneZo.Models.Layout
{
    public class GridColumnModel : IGridTemplateModel
    {
        public int OrderNumber { get; set; }
        /// <summary>
        /// Each initializer creates its own Sizing per instance, so changing one column's default
        /// doesn't alter another's.
        /// </summary>
        public Sizing Size { get; set; } = new Sizing{Value = 1, Type = "fr"};
        public Sizing MinSize { get; set; } = new Sizing{Value = 1, Type = "fr"};
        public Sizing MaxSize { get; set; } = new Sizing{Value = 1, Type = "fr"};
        public string GetSizing() => new GridCellTemplateModel { Size = Size, MinSize = MinSize, MaxSize = MaxSize }.GetSizing();
        private string justify = "justify-content-start";
        private string alignment = "align-items-start";
    }
}
