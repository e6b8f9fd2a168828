/*
 * Base for grid layout cells: a new GUID Id, a title, start and end grid lines for column and row
 * placement, and a style. LayoutTypeName is overridden by subclasses and falls back to "Not
 * implemented". DashboardComponentAttribute carries a name and a description.
 */
using Silver.Models.EditModel;
using Silver.Models.Template;
using System;
using System.ComponentModel;

namespace Silver.Models.Dashboard.Grid
{
    public class GridBaseItem : BaseEditModel, IGridBaseLayoutItem
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string Title { get; set; } = "";
        
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }

        public UiStyleBase Style { get; set; } = new UiStyleBase();
        public virtual string LayoutTypeName { get; } = "Not implemented";
    }
    public class DashboardComponentAttribute : Attribute
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }

   

   
}
