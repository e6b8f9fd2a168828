/*
 * Describes one dashboard panel: the kind of layout it shows, the button set it renders, and the
 * sub-controller, method and navigation target it refers to. Each panel gets a fresh Guid on
 * creation. ISilverPanelModel lists the same members except Id, though SilverPanelModel does not
 * declare that it implements it.
 */
using System;
using Silver.Models.Enums;
using Silver.Models.Navigation;

namespace Silver.Blazor.Models.BusinessLayout;

public interface ISilverPanelModel
{
    public Orientation Orientation { get; set; }
    public string SubControllerName { get; set; }
    DashboardPanelButtonTypes ButtonType { get; set; }
    bool IncludeSubControllers { get; set; }
    DashboardPanelLayoutType LayoutType { get; set; }
    string MethodName { get; set; }
    NewNavigationUrl NewNavigationUrl { get; set; }
}

public class SilverPanelModel
{
    public Guid Id { get; set; }
    public DashboardPanelLayoutType LayoutType { get; set; }
    public DashboardPanelButtonTypes ButtonType { get; set; }
    public string SubControllerName { get; set; }
    public Orientation Orientation { get; set; }
    public bool IncludeSubControllers { get; set; }
    public string MethodName { get; set; }
    public NewNavigationUrl NewNavigationUrl { get; set; }

    public SilverPanelModel()
    {
        Id = Guid.NewGuid();
    }
}

/// <summary>
/// Members are numbered from 0 in declaration order, so inserting one before others shifts their
/// numeric values.
/// </summary>
public enum DashboardPanelLayoutType
{
    FieldsVisibility,
    VisibilitySlider,
    TableLayouts,
    Link,
    BusinessEntity,
    SubController,
    Button
}

public enum DashboardPanelButtonTypes
{
    ActionButtons,
    ManageButtons,
    MethodButtons,
    MethodButton,
    SaveButton,
    DeleteButton,
    LinkButton
}
