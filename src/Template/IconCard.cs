/*
 * Card holding an icon string and a style that starts as a new UiStyleBase. The icon setter raises
 * PropertyChange, and the style is replaced through SetValue.
 */
namespace Silver.Models.Template;
public class IconCard : BaseCard, ICardControl, IUiStyle
{
    public override string GetCardTitle()
    {
        return "Icon";
    }
    private UiStyleBase style;
    private string icon;

    public string Icon
    {
        get
        {
            return icon;
        }
        set
        {
            icon = value;
            PropertyChange();
        }
    }

    public UiStyleBase Style { get => style; set => SetValue(ref style, value); }

    public IconCard()
    {
        Style = new();
    }
}
