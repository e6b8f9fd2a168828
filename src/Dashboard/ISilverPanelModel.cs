/*
 * Defines the kinds of button groups a dashboard panel can show. Also defines the contract a panel
 * model exposes: its content settings, plus a grid position in Column and Row and a size in cells
 * in SizeX and SizeY.
 */
using Silver.Models.Navigation;
using System.Collections.Generic;

using Silver.Models.Enums;

namespace Silver.Models.Dashboard
{
    /// <summary>
    /// Values are numbered 0 to 8 in declaration order, so a ButtonType that was never set reads as
    /// ActionButtons.
    /// </summary>
    public enum GridBusinessEntityButtonTypes
    {
        ActionButtons,
        ManageButtons,
        AddButtons,
        UserActions,
        AddAndSave,
        SaveAndNew,
        SaveAndCopy,
        DeleteButton,
        LinkButton
    }

    public interface ISilverPanelModel
    {
        GridBusinessEntityButtonTypes ButtonType { get; set; }
        string Id{ get; set; }
        bool IncludeSubControllers { get; set; }
        GridBusinessEntityPanelLayoutType LayoutType { get; set; }
        string TextValue { get; set; }
        List<string> SelectedUserActions { get; set; }
        List<string> SelectedSubControllers { get; set; }
        GridSubControllerViewType SubControllersViewType { get; set; }
        NewNavigationUrl NewNavigationUrl { get; set; }
        Orientation Orientation { get; set; }
        string SubControllerName { get; set; }
        int Column { get; set; }
        string CssClass { get; set; }
        int Row { get; set; }
        int SizeX { get; set; }
        int SizeY { get; set; }
    }
}
