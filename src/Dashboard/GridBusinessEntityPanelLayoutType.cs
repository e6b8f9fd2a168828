/*
 * Lists the kinds of element a business entity panel layout can hold, from text and titles to
 * buttons. Values count from 0 in listed order, so inserting a member renumbers every member after
 * it.
 */
namespace Silver.Models.Dashboard
{
    public enum GridBusinessEntityPanelLayoutType
    {
        Text,
        RequiredFieldsVisibilty,
        VisibilitySlider,
        TableTypeSwitch,
        BusinessEntityTitle,
        UserActionQueueList,
        HeaderBar,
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
