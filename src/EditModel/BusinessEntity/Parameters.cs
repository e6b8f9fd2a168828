using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Parameter list of a Method or Validation.
    /// </summary>
    [XmlRoot(ElementName = "Parameters")]
    public class Parameters : BaseEditModel
    {
        /// <summary>
        /// Starts as an empty collection whose handler the constructor attaches, so adds are
        /// tracked from the start.
        /// </summary>
        private ObservableCollection<Parameter> parameter = new ObservableCollection<Parameter>();

        public Parameters()
        {
            parameter.CollectionChanged += Property_CollectionChanged;
        }

        [XmlElement(ElementName = "Parameter")]
        public ObservableCollection<Parameter> Parameter { 
            get => parameter; 
            set
            {
                // First remove event handler from old collection
                if (parameter != null) parameter.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                parameter = value ?? new System.Collections.ObjectModel.ObservableCollection<Parameter>();

                // Attach the event handler to the new collection
                parameter.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(parameter);

                // Replacing the collection always marks the model as changed.
                MarkChanged();
            }
        }
    }
}
