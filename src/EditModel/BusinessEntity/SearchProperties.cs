using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Properties an ExternalLink searches by. The Property collection is rewired and tracked
    /// whenever it is replaced.
    /// </summary>
    [XmlRoot(ElementName = "SearchProperties")]
    public class SearchProperties : BaseEditModel
    {
        private ObservableCollection<Property> property;
        [XmlElement(ElementName = "Property")]
        public ObservableCollection<Property> Property { 
            // Assigning null stores a new empty collection, so Property is never null after the
            // setter has run.
            get => property; 
            set
            {
                // First remove event handler from old collection
                if (property != null) property.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                property = value ?? new System.Collections.ObjectModel.ObservableCollection<Property>();

                // Attach the event handler to the new collection
                property.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(property);

                // Replacing the collection counts as an edit even when the new one holds the same
                // items.
                MarkChanged();
            }
        }
        
    }
}
