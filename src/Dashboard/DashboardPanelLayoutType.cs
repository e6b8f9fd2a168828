/*
 * Two numbered lists used for dashboard panels. The last nine layout types repeat the button-type
 * names in the same order but with other numbers (ActionButtons is 0 as a button type and 12 as a
 * layout type), so map between them by name, not by casting the integer.
 */
namespace Silver.Models.Dashboard
{

    public enum DashboardPanelButtonTypes
    {
        ActionButtons = 0,
        ManageButtons,
        AddButtons,
        UserActions,
        AddAndSave,
        SaveAndNew,
        SaveAndCopy,
        DeleteButton,
        LinkButton
    }

    public enum DashboardPanelLayoutType
    {
        Text = 0,
        RequiredFieldsVisibilty,
        VisibilitySlider,
        TableTypeSwitch,
        BusinessEntityTitle,
        UserActionQueueList,
        HeaderBar,
        TableLayouts,
        Link,
        BusinessEntity,
        SubController,
        Button,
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
}
