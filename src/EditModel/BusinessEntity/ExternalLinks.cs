using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Collection wrapper for ExternalLink items. Replacing the list rewires change tracking.
    /// </summary>
    [XmlRoot(ElementName = "ExternalLinks")]
    public class ExternalLinks: BaseEditModel
    {
        private ObservableCollection<ExternalLink> externalLink;
        [XmlElement(ElementName = "ExternalLink")]
        public ObservableCollection<ExternalLink> ExternalLink { 
            // Starts as null, but once set it is never null; a null value becomes an empty
            // collection.
            get => externalLink; 
            set
            {
                // First remove event handler from old collection
                if (externalLink != null) externalLink.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                externalLink = value ?? new System.Collections.ObjectModel.ObservableCollection<ExternalLink>();

                // Attach the event handler to the new collection
                externalLink.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(externalLink);

                // Replacing the whole list always marks the model as changed.
                MarkChanged();
            }
        }
    }
}
