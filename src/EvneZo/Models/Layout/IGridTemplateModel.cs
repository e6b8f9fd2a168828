/*
 * Contract for one grid track: its size bounds, its order and GetSizing, which returns the track's
 * CSS sizing text; GridCellTemplateModel implements it.
 */
using Silver.Models.Actions;
using Silver.Models.Enums;
using Silver.Models.Dashboard;
using Silver.Models.EditModel;
using Silver.Models.Navigation;
using Silver.Models.Template;

namespace EvneZo.Models.Layout
{
    public interface IGridTemplateModel
    {
        public Sizing MaxSize { get; set; }
        public Sizing MinSize { get; set; }
        public int OrderNumber { get; set; }
        public Sizing Size { get; set; }
        string GetSizing();
    }
}
