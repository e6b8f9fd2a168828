/*
 * Wraps one Method element, not a list, for the PostMethods slot of SaveAction. Unlike PreMethods,
 * its setter assigns directly and calls PropertyChange.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "PostMethods")]
public class PostMethods : BaseEditModel
{
    private Method method;
    [XmlElement(ElementName = "Method")]
    public Method Method
    {
        get
        {
            return method;
        }
        set
        {
            method = value;
            PropertyChange();
        }
    }
}
