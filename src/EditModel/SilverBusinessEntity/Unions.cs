/*
 * Holds the Union entries of a Planbord as repeated Union elements under Unions.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Unions")]
public class Unions : BaseEditModel
{
    private ObservableCollection<Union> union;
    [XmlElement(ElementName = "Union")]
    public ObservableCollection<Union> Union
    {
        get
        {
            return union;
        }
        set
        {
            if (union != null) union.CollectionChanged -= Property_CollectionChanged;
            // A null value becomes an empty collection, so after any set the getter never returns
            // null.
            union = value ?? [];

            union.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(union);
            MarkChanged();

        }
    }
}
