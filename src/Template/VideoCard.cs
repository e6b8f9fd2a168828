/*
 * Card titled "Video" that stores a single video link string.
 */
namespace Silver.Models.Template;
public class VideoCard : BaseCard, ICardControl
{
    public override string GetCardTitle()
    {
        return "Video";
    }

    public string VideoLink { get; set; }
}
