/*
 * Wraps a single Transformation element, not a collection, for SaveAction. The setter passes it to
 * SetValue, and a null value leaves the element out.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Transformations")]
public class Transformations : BaseEditModel
{
    private Transformation transformation;

    [XmlElement(ElementName = "Transformation")]
    public Transformation Transformation
    {
        get
        {
            return transformation;
        }
        set
        {
            SetValue(ref transformation, value);
        }
    }
}
