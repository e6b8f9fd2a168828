/*
 * Holds Property elements in an observable collection wired into the base class's change tracking.
 * Assigning null yields an empty collection. The handler is removed from the previous collection
 * before the new one is hooked, so only the current collection reports edits.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Properties")]
public class Properties : BaseEditModel
{
    private ObservableCollection<Property> property;

    /// <remarks/>
    [XmlElement(ElementName = "Property")]
    public ObservableCollection<Property> Property
    {
        get => property;
        set 
        {
            if (property != null)
                property.CollectionChanged -= Property_CollectionChanged;  

            property = value ?? new ObservableCollection<Property>();
            property.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(property);
            MarkChanged();

        }
    }
}
