/*
 * Holds Append elements in an observable collection. The setter moves the change handler from the
 * old collection to the new one, replaces null with an empty collection, attaches the tracker and
 * marks the object changed.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Parameters")]
public class Parameters : BaseEditModel
{
    private ObservableCollection<Append> append;

    /// <remarks/>
    [XmlElement(ElementName = "Append")]
    public ObservableCollection<Append> Append
    {
        get => append;
        set
        {
            if (append != null) append.CollectionChanged -= Property_CollectionChanged;
            
            append = value ?? new ObservableCollection<Append>();
            append.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(append);
            MarkChanged();        }
    }
}
