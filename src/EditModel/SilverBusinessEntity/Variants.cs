/*
 * Holds the Variant items of a MatrixList as repeated Variant elements directly under Variants.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Variants")]
public class Variants :BaseEditModel
{
    private ObservableCollection<Variant> variant;
    [XmlElement(ElementName = "Variant")]
    public ObservableCollection<Variant> Variant
    {
        get
        {
            return variant;
        }
        set
        {
            if (variant != null) variant.CollectionChanged -= Property_CollectionChanged;
            variant = value ?? [];
            variant.CollectionChanged += Property_CollectionChanged;
            // Hooks both the collection's own change event and the base tracker onto the new
            // collection, then calls MarkChanged.
            AttachTrackerToCollection(variant);
            MarkChanged();

        }
    }
}
