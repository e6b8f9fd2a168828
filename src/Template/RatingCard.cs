/*
 * Card titled "Rating" that holds a decimal rating value and a total as plain properties.
 */
namespace Silver.Models.Template;
public class RatingCard : BaseCard, ICardControl
{
    public override string GetCardTitle()
    {
        return "Rating";
    }

    public decimal RatingValue { get; set; }
    public decimal RatingTotal { get; set; }
}
