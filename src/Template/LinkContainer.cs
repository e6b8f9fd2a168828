/*
 * Container that adds a link address and target to BeContainer. Target defaults to _self and is
 * left out of serialized output while it keeps that value. The constructor resets the placeholder,
 * the child list and the style after the base constructor has run.
 */
namespace Silver.Models.Template;
public class LinkContainer : BeContainer, ILinkControl, ICardControl, IUiStyle
{
    public override string GetCardTitle()
    {
        return "Link";
    }

    private string href;
    public string Href
    {
        get => href; set
        {
            href = value;
            PropertyChange();
        }
    }
    private string target = "_self";

    public string Target
    {
        get => target; set
        {
            target = value;
            PropertyChange();
        }
    }
    public bool ShouldSerializeTarget() => Target != "_self";

    public LinkContainer()
    {
        ContainerPlaceHolder = "LinkContainer";
        Controls = [];
        Style = new();
    }
}
