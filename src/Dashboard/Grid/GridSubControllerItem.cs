/*
 * Grid cell listing selected sub-controllers of a business entity, with an orientation and a view
 * type.
 */
using Silver.Models.Enums;
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridSubControllerItem : GridBaseItem, IGridOriantation
    {
        public string BusinessEntity { get; set; }
        public Orientation Orientation { get; set; }
        public List<string> SelectedSubControllers { get; set; }

        public GridSubControllerViewType SubControllersViewType { get; set; }

        public override string LayoutTypeName => "Sub Controllers";
    }
}
