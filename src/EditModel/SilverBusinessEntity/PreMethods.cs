/*
 * Wraps one Method element, not a list, for the PreMethods slot of SaveAction, and the setter
 * hands it to SetValue.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "PreMethods")]
public class PreMethods : BaseEditModel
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
            SetValue(ref method, value);
        }
    }
}
