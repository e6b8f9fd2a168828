/*
 * Card titled "Sub Controller" that stores a sub controller name, whose setter raises
 * PropertyChange.
 */
namespace Silver.Models.Template;
public class SubControllerCard : BaseCard
{
    public override string GetCardTitle()
    {
        return "Sub Controller";
    }
    private string subControllerName;

    public string SubControllerName
    {
        get => subControllerName; set
        {
            subControllerName = value;
            PropertyChange();
        }
    }
}
