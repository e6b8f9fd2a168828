/*
 * Turns one row or column size definition into a CSS grid track string.
 */
using Silver.Models.Template;
using System;
using System.Linq;

namespace Silver.Models.Dashboard.Grid
{
    public class GridCellTemplateModel : IGridTemplateModel
    {
        public string GetSizing()
        {

            var item = Sizing.GetGridSizeTypes.Where(x => x.StringValue == Size.Type).FirstOrDefault();
            // fit-content and max wrap MaxSize, min wraps MinSize, and minmax joins both as
            // "minmax(min,max)".
            if ((Size.Type == "fit-content") || (Size.Type == "max"))
                return Size.Type + "(" + this.MaxSize.GetStyleValueString() + ")";
            else if (Size.Type == "min")
                return Size.Type + "(" + this.MinSize.GetStyleValueString() + ")";
            else if (Size.Type == "minmax")
                return $"{Size.Type}({this.MinSize.GetStyleValueString()},{this.MaxSize.GetStyleValueString()})";
            else if ((Size.Type == "auto") || (item != null && item.GroupBy != null && item.GroupBy == "AutoValue"))
                return Size.GetStyleValueString();

            return Size.GetStyleValueString();

        }

        public Sizing MaxSize { get; set; }
        public Sizing MinSize { get; set; }
        public int OrderNumber { get; set; }
        public Sizing Size { get; set; }
    }
}
