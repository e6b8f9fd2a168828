/*
 * Card holding display text, a text type string and a style created new in the constructor. Text
 * and TextType raise PropertyChange directly, while Style is replaced through SetValue.
 */
namespace Silver.Models.Template;
public class TextCard : BaseCard, ICardControl, IUiStyle
{
    public override string GetCardTitle()
    {
        return "Text";
    }
    private string text;
    private UiStyleBase style;
    private string textType;

    public string Text
    {
        get
        {
            return text;
        }
        set
        {
            text = value;
            PropertyChange();
        }
    }

    public string TextType
    {
        get
        {
            return textType;
        }
        set
        {
            textType = value;
            PropertyChange();
        }
    }

    public UiStyleBase Style { get => style; set => SetValue(ref style, value); }

    public TextCard()
    {
        Style = new();
    }
}
