using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Collection wrapper for Method items.
    /// </summary>
    [XmlRoot(ElementName = "Methods")]
    public class Methods : BaseEditModel
    {
        private ObservableCollection<Method> method;
        [XmlElement(ElementName = "Method")]
        public ObservableCollection<Method> Method { 
            // Starts as null. Once the setter has run, a null value becomes an empty collection.
            get => method; 
            set
            {
                // First remove event handler from old collection
                if (method != null) method.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                method = value ?? new System.Collections.ObjectModel.ObservableCollection<Method>();

                // Attach the event handler to the new collection
                method.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(method);

                // Replacing the list always marks the model as changed.
                MarkChanged();
            }
        }        
    }
}
