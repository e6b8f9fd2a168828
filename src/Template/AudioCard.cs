/*
 * Card titled "Audio" that holds a single audio link string.
 */
namespace Silver.Models.Template;
public class AudioCard : BaseCard, ICardControl
{
    public override string GetCardTitle()
    {
        return "Audio";
    }

    public string AudioLink { get; set; }
}
