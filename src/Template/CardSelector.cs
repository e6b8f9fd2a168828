/*
 * Plain card whose only behavior is returning the title "Card selector".
 */
using Newtonsoft.Json;
namespace Silver.Models.Template;

#region Ui CardItems
public class CardSelector: BaseCard
{
    public override string GetCardTitle()
    {
        return "Card selector";
    }
}
#endregion
