/*
 * Styled card with three boolean flags. Each setter stores its flag and then raises PropertyChange
 * so that the change is tracked.
 */
namespace Silver.Models.Template;
public class CardEditButtons: BaseCardWithStyle
{
    private bool showEditButtons;
    private bool showMethods;
    private bool showCopyActions;

    public bool ShowEditButtons
    {
        get => showEditButtons; set
        {
            showEditButtons = value;
            PropertyChange();
        }
    }
    public bool ShowMethods { get => showMethods; set {
            showMethods = value;
            PropertyChange();
        } }
    public bool ShowCopyActions
    {
        get => showCopyActions; set
        {
            showCopyActions = value;
            PropertyChange();
        }
    }


}
