/*
 * Holds the Export entries, each written as a repeated Export element directly under Exports with
 * no inner wrapper.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Exports")]
public class Exports : BaseEditModel
{
    private ObservableCollection<Export> export;
    [XmlElement(ElementName = "Export")]
    public ObservableCollection<Export> Export
    {
        get
        {
            return export;
        }
        set
        {
            // Unhooks the old collection first so that its later edits stop reaching this object.
            // A null value becomes an empty collection.
            if (export != null) export.CollectionChanged -= Property_CollectionChanged;
            export = value ?? [];
            export.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(export);
            MarkChanged();

        }
    }
}
