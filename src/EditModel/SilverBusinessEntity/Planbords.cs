/*
 * Holds the Planbord entries as repeated Planbord elements directly under Planbords.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Planbords")]
public class Planbords : BaseEditModel
{
    private ObservableCollection<Planbord> planbord;
    [XmlElement(ElementName = "Planbord")]
    public ObservableCollection<Planbord> Planbord
    {
        get
        {
            return planbord;
        }
        set
        {
            // The old collection is unsubscribed before the field is replaced. Without this, edits
            // to a discarded collection would still reach this object's handler.
            if (planbord != null) planbord.CollectionChanged -= Property_CollectionChanged;
            planbord = value ?? [];
            planbord.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(planbord);
            MarkChanged();

        }
    }
}
