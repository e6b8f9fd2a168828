
/*
 * Adds a UiStyleBase Style to a card, set through the inherited SetValue and set to a new instance
 * by the constructor.
 */
namespace Silver.Models.Template;

public class BaseCardWithStyle : BaseCard, IUiStyle
{
    private UiStyleBase style;

    public UiStyleBase Style
    {
        get => style;
        set
        {
            SetValue(ref style, value);
        }
    }

    public BaseCardWithStyle()
    {
        Style = new UiStyleBase();
    }
}
