using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// List of Validation rules inside a PreValidation.
    /// </summary>
    [XmlRoot(ElementName = "Validations")]
    public class Validations: BaseEditModel
    {
        /// <summary>
        /// Starts as an empty collection whose handler the constructor attaches, so it is hooked
        /// for change tracking from the start.
        /// </summary>
        private ObservableCollection<Validation> validation = new ObservableCollection<Validation>();

        public Validations()
        {
            validation.CollectionChanged += Property_CollectionChanged;
        }

        [XmlElement(ElementName = "Validation")]
        public ObservableCollection<Validation> Validation { 
            get => validation; 
            set
            {
                // First remove event handler from old collection
                if (validation != null) validation.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                validation = value ?? new System.Collections.ObjectModel.ObservableCollection<Validation>();

                // Attach the event handler to the new collection
                validation.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(validation);

                // Replacing the collection always marks the model as changed.
                MarkChanged();
            }
        }
    }
}
