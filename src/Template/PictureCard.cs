/*
 * Styled card titled "Picture" that holds a bound property name, a source and a cover type string.
 * Its constructor seeds Style with a new UiStyleBase. Every setter raises a change: the plain
 * properties through PropertyChange and Style through SetValue.
 */
namespace Silver.Models.Template;
public class PictureCard : BaseCardWithStyle
{
    public override string GetCardTitle()
    {
        return "Picture";
    }
    public PictureCard()
    {
        Style = new();
    }
    private string propertyName;
    private string source;
    private string coverType;
    private UiStyleBase style;

    public string PropertyName { get => propertyName; set { propertyName = value; PropertyChange(); } }
    public string Source
    {
        get { return source; }
        set
        {
            source = value;
            PropertyChange();
        }
    }

    public string CoverType
    {
        get { return coverType; }
        set
        {
            coverType = value;
            PropertyChange();
        }
    }
    public UiStyleBase Style { get => style; set => SetValue(ref style, value); }
}
