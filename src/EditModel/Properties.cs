/*
 * Holds an entity's list of Property elements and keeps that list hooked to change tracking.
 */
using Silver.Constants;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "Properties")]
public class Properties : BaseEditModel
{
    private ObservableCollection<Property> property = new ObservableCollection<Property>();

    public Properties()
    {
        // Replaces the initializer's collection through the setter so the handler gets subscribed;
        // since the setter calls MarkChanged, a new instance starts with IsChanged true.
        Property = new ObservableCollection<Property>();
    }

    [XmlElement(ElementName = "Property")]
    public ObservableCollection<Property> Property
    {
        get => property;
        set
        {
            if (property != null) property.CollectionChanged -= Property_CollectionChanged;
            property = value ?? new ObservableCollection<Property>();
            property.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(property);
            MarkChanged();
        }
    }

    [XmlIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public bool HasNewColumn
    {
        get
        {
            // True when any entry has no column info or a new column; an empty list gives false.
            return property != null && property.Any(x => x.DbColumnInfo == null || x.DbColumnInfo.IsNewColumn);
        }
    }

}
