/*
 * Turns one grid track's sizes into CSS grid track-size text, choosing the form from Size.Type.
 */
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.Template;
using Silver.Models.ViewModels;
using System.Linq;

namespace EvneZo.Models.Layout
{
    public class GridCellTemplateModel : IGridTemplateModel
    {
        public Sizing MaxSize { get; set; }

        public Sizing MinSize { get; set; }

        public int OrderNumber { get; set; } = 0;

        public Sizing Size { get; set; }

        /// <summary>
        /// Looks up Size.Type in Sizing.GetGridSizeTypes. "auto", or a type with no GroupBy,
        /// returns Size's own value. fit-content and max wrap MaxSize, min wraps MinSize, and
        /// minmax wraps MinSize then MaxSize, giving minmax(a,b). Any other grouped type falls back
        /// to "auto".
        /// </summary>
        public string GetSizing()
        {
            var type = Sizing.GetGridSizeTypes
                .Where(x => x.StringValue == Size.Type)
                .FirstOrDefault();

            if (Size.Type == "auto" || type.GroupBy == null)
            {
                return Size.GetStyleValueString();
            }
            else if (Size.Type == "fit-content" || Size.Type == "max")
            {
                return $"{Size.Type}({MaxSize.GetStyleValueString()})";
            }
            else if (Size.Type == "min")
            {
                return $"{Size.Type}({MinSize.GetStyleValueString()})";
            }
            else if (Size.Type == "minmax")
            {
                return $"{Size.Type}({MinSize.GetStyleValueString()},{MaxSize.GetStyleValueString()})";
            }
            else
            {
                return "auto";
            }
        }

    }
}
