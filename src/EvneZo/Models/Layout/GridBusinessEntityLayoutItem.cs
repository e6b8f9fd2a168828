/*
 * Data for items placed on a grid layout. The two classes carry the same placement, style and
 * content settings; the business-entity item also has a ButtonType. The interface exposes the
 * shared placement and style members, which lets GridLayoutModel.LayoutItems hold either kind of
 * item in one list. Each item gets its own GUID Id when it is created.
 */
using Silver.Models.Actions;
using Silver.Models.Dashboard;
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.Navigation;
using System;
using System.Collections.Generic;

namespace EvneZo.Models.Layout
{
    /// <summary>
    /// Layout item for a business-entity grid; ButtonType is the only member it has that
    /// GridUserDashboardLayoutItem lacks.
    /// </summary>
    public class GridBusinessEntityLayoutItem : BaseEditModel, IGridBaseLayoutItem
    {
        /// <summary>
        /// Start and end grid lines of the item; the interface exposes these four so layout code
        /// can position an item without knowing its class.
        /// </summary>
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
       
        public GridBusinessEntityButtonTypes ButtonType { get; set; }
        public bool IncludeSubControllers { get; set; }
        public GridBusinessEntityPanelLayoutType LayoutType { get; set; }
        public string TextValue { get; set; }
        public List<string> SelectedUserActions { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public GridSubControllerViewType SubControllersViewType { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public Orientation Orientation { get; set; }
        public string SubControllerName { get; set; }
        public string CssClass { get; set; }
        /// <summary>
        /// Read-only text form of LayoutType, so code holding only the interface can read the
        /// layout type without the enum.
        /// </summary>
        public string LayoutTypeName { get => LayoutType.ToString(); }
        /// <summary>
        /// Hides BaseEditModel.Id with a separate property that starts as a new GUID string per
        /// instance. The interface's Id maps here, so reading Id through a BaseEditModel reference
        /// gives the base value instead.
        /// </summary>
        public new string Id { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// Justify and Alignment hold CSS class names and default to start alignment.
        /// </summary>
        public string Justify { get; set; } = "justify-content-start";
        public string Alignment { get; set; } = "align-items-start";
        
    }

    public class GridUserDashboardLayoutItem : BaseEditModel, IGridBaseLayoutItem
    {
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
        public bool IncludeSubControllers { get; set; }
        public GridBusinessEntityPanelLayoutType LayoutType { get; set; }
        public string TextValue { get; set; }
        public List<string> SelectedUserActions { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public GridSubControllerViewType SubControllersViewType { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public Orientation Orientation { get; set; }
        public string SubControllerName { get; set; }
        public string CssClass { get; set; }
        public string LayoutTypeName { get => LayoutType.ToString(); }
        /// <summary>
        /// Same hiding of the base Id as in GridBusinessEntityLayoutItem, with a new GUID per item.
        /// </summary>
        public new string Id { get; set; } = Guid.NewGuid().ToString();
        public string Justify { get; set; } = "justify-content-start";
        public string Alignment { get; set; } = "align-items-start";
    }

    public interface IGridBaseLayoutItem
    {
        string Id { get; set; }
        Orientation Orientation { get; set; }
        string CssClass { get; set; }
        string Justify { get; set; }
        string Alignment { get; set; }
        int ColumnStart { get; set; }
        int ColumnEnd { get; set; }
        int RowStart { get; set; }
        int RowEnd { get; set; }
        string LayoutTypeName { get; }
    }
}
