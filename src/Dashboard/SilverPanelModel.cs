/*
 * Describes one dashboard panel and derives one-based grid start and end numbers from its stored
 * position and size. A panel is either built empty or copied member by member from any
 * ISilverPanelModel.
 */
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.Navigation;
using System.Collections.Generic;

namespace Silver.Models.Dashboard
{
    public class SilverPanelModel : BaseEditModel, ISilverPanelModel
    {
        public GridBusinessEntityPanelLayoutType LayoutType { get; set; }
        public GridBusinessEntityButtonTypes ButtonType { get; set; }
        public string SubControllerName { get; set; }
        public Orientation Orientation { get; set; }
        public bool IncludeSubControllers { get; set; }
        public NewNavigationUrl NewNavigationUrl { get; set; }
        public int Column { get; set; }
        /// <summary>
        /// Shifts Column up by one for the start value, so Column 2 gives 3.
        /// </summary>
        public int GridColumn => Column + 1;
        /// <summary>
        /// Despite the name, this is an end position, not a width: Column 2 with SizeX 3 gives 6,
        /// which is three steps past GridColumn 3.
        /// </summary>
        public int GridColumnSpan => Column + SizeX + 1;
        public int GridRow => Row + 1;
        /// <summary>
        /// Rows follow the same end-position rule: Row 0 with SizeY 2 gives 3, against a GridRow of
        /// 1.
        /// </summary>
        public int GridRowSpan => Row + SizeY + 1;
        public string CssClass { get; set; }
        public int Row { get; set; }
        public List<string> SelectedUserActions { get; set; }
        public string TextValue { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public GridSubControllerViewType SubControllersViewType { get; set; }
        public int SizeX { get; set; }
        public int SizeY { get; set; }
        /// <summary>
        /// Copies all sixteen ISilverPanelModel members. Id is not declared in this class, so the
        /// value goes to the member inherited from BaseEditModel. The two lists are assigned by
        /// reference, so the new panel and its source share the same list objects.
        /// </summary>
        public SilverPanelModel(ISilverPanelModel silverPanelModel)
        {
            Id = silverPanelModel.Id;
            ButtonType = silverPanelModel.ButtonType;
            IncludeSubControllers = silverPanelModel.IncludeSubControllers;
            LayoutType = silverPanelModel.LayoutType;
            SelectedUserActions = silverPanelModel.SelectedUserActions;
            NewNavigationUrl = silverPanelModel.NewNavigationUrl;
            Orientation = silverPanelModel.Orientation;
            SubControllerName = silverPanelModel.SubControllerName;
            Column = silverPanelModel.Column;
            CssClass = silverPanelModel.CssClass;
            Row = silverPanelModel.Row;
            SelectedSubControllers = silverPanelModel.SelectedSubControllers;
            SubControllersViewType = silverPanelModel.SubControllersViewType;
            TextValue = silverPanelModel.TextValue;
            SizeX = silverPanelModel.SizeX;
            SizeY = silverPanelModel.SizeY;
        }
        public SilverPanelModel() { }
    }
}
