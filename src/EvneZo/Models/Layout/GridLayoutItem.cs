/*
 * Describes one item placed on a dashboard grid by its start and end column and row, and what it
 * shows: a layout type, a button type, text, a navigation target, selected user actions and sub
 * controllers, and CSS class, justify and alignment strings. GridLayoutItem implements the
 * interface on top of BaseEditModel with plain auto-properties, so none of its setters call
 * PropertyChange.
 */
using Silver.Models.Dashboard;
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.Navigation;

namespace EvneZo.Models.Layout
{
    public interface IGridLayoutItem
    {
        public DashboardPanelButtonTypes ButtonType { get; set; }
        public string Id { get; set; }
        public bool IncludeSubControllers { get; set; }
        public DashboardPanelLayoutType LayoutType { get; set; }
        public string TextValue { get; set; }
        public List<string> SelectedUserActions { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public DashboardSubControllerViewType SubControllersViewType { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public Orientation Orientation { get; set; }
        public string SubControllerName { get; set; }
        public string CssClass { get; set; }
        public string Justify { get; set; }
        public string Alignment { get; set; }
        public int ColumnStart { get; set; }
        public int ColumnEnd { get; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
    }


    public class GridLayoutItem : BaseEditModel, IGridLayoutItem
    {
        /// <summary>
        /// Grid positions are stored as given; nothing here checks that an end is at or after its
        /// start.
        /// </summary>
        public int ColumnStart { get ; set; }
        public int ColumnEnd { get ; set; }
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
        /// <summary>
        /// Declared here with its own storage, so it hides the inherited Id: code working through
        /// BaseEditModel does not see this GUID.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public DashboardPanelButtonTypes ButtonType { get; set; }
        public bool IncludeSubControllers { get; set; }
        public DashboardPanelLayoutType LayoutType { get; set; }
        public string TextValue { get; set; }
        /// <summary>
        /// Both lists start null; callers create them before adding entries.
        /// </summary>
        public List<string> SelectedUserActions { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public DashboardSubControllerViewType SubControllersViewType { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public Orientation Orientation { get; set; }
        public string SubControllerName { get; set; }
        public string CssClass { get; set; }
        /// <summary>
        /// The defaults are CSS class names that place content at the start on both axes.
        /// </summary>
        public string Justify { get; set; } = "justify-content-start";
        public string Alignment { get; set; } = "align-items-start";
    }


}
