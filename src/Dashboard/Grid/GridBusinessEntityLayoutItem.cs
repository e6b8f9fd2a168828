/*
 * Holds the settings of one item on a dashboard grid: where it sits, how it looks, and which
 * buttons, user actions or sub-controllers it shows. Placement is given directly as start and end
 * column and row values, not as a position plus a size.
 */
using System;
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.Navigation;
using Silver.Models.Template;
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridBusinessEntityLayoutItem : BaseEditModel, IGridBaseLayoutItem
    {
        public string Title { get; set; } = "";
        public UiStyleBase Style { get; set; } = new UiStyleBase();
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
        public GridBusinessEntityButtonTypes ButtonType { get; set; }
        public bool IncludeSubControllers { get; set; }
        public GridBusinessEntityPanelLayoutType LayoutType { get; set; }
        public string TextValue { get; set; }
        public List<string> SelectedUserActions { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public Orientation Orientation { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public GridSubControllerViewType SubControllersViewType { get; set; }
        public string SubControllerName { get; set; }
        public string CssClass { get; set; }
        /// <summary>
        /// Read-only text form of LayoutType, rebuilt from the enum on every read.
        /// </summary>
        public string LayoutTypeName => LayoutType.ToString();
        /// <summary>
        /// Each new instance gets a fresh GUID string, so items differ by Id until one is assigned.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Justify { get; set; } = "justify-content-start";
        public string Alignment { get; set; } = "align-items-start";
    }
}
