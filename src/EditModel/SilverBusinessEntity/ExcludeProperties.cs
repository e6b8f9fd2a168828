/*
 * Holds the Property elements excluded from a list in an observable collection whose edits feed
 * the base class's change tracking.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "ExcludeProperties")]
public class ExcludeProperties : BaseEditModel
{
    private ObservableCollection<Property> property;

    /// <remarks/>
    [XmlElement(ElementName = "Property")]
    public ObservableCollection<Property> Property
    {
        get => property;
        set
        {
            // Unhooking the old collection first stops its later edits from still marking this
            // object after it has been replaced.
            if (property != null) property.CollectionChanged -= Property_CollectionChanged;
            
            // A null assignment becomes an empty collection, so the getter is non-null after any
            // set, though it is null before the first one.
            property = value ?? new ObservableCollection<Property>();
            property.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(property);
            MarkChanged();        }
    }
}
