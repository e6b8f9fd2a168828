/*
 * Holds the business-entity lists linked to a list in an observable collection. Setting the
 * collection moves the change handler from the old collection to the new one, turns null into an
 * empty collection, attaches the tracker to its items and marks this object changed.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "LinkedLists")]
public class LinkedLists : BaseEditModel
{
    private ObservableCollection<BusinessEntityList> businessEntityList;

    /// <remarks/>
    [XmlElement(ElementName = "BusinessEntityList")]
    public ObservableCollection<BusinessEntityList> BusinessEntityList
    {
        get => businessEntityList;
        set
        {
            if (businessEntityList != null) businessEntityList.CollectionChanged -= Property_CollectionChanged;
            
            businessEntityList = value ?? new ObservableCollection<BusinessEntityList>();
            businessEntityList.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(businessEntityList);
            MarkChanged();
        }
    }
}
