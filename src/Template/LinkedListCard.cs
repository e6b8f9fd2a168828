/*
 * Card that names a linked list and its controller by string. Both setters store the value and
 * raise PropertyChange so that edits are tracked.
 */
namespace Silver.Models.Template;
public class LinkedListCard : BaseCard, ICardControl
{
    public override string GetCardTitle()
    {
        return "Linked List";
    }
    private string linkedListName;
    private string controllerName;

    public string LinkedListName
    {
        get => linkedListName; set
        {
            linkedListName = value;
            PropertyChange();
        }
    }

    public string ControllerName
    {
        get => controllerName; set
        {
            controllerName = value;
            PropertyChange();
        }
    }
}
