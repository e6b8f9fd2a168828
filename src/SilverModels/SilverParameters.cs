/*
 * Holds the list of parameters under a NavigationParameters XML root, writing each as a repeated
 * Parameter element, and rewires the collection for change tracking on every swap.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Silver.Models.EditModel;

namespace Silver.Models.SilverModels
{
    [XmlRoot(ElementName = "NavigationParameters")]
    public class SilverParameters : BaseEditModel
    {
        private ObservableCollection<SilverParameter> parameters;

        public SilverParameters()
        {
            Parameters = new ObservableCollection<SilverParameter>();
        }


        [XmlElement(ElementName = "Parameter")]
        public ObservableCollection<SilverParameter> Parameters
        {
            get => parameters;
            set
            {
                // The old collection is unhooked before the swap and null becomes an empty
                // collection, so Parameters is never null after a set.
                if (parameters != null) parameters.CollectionChanged -= Property_CollectionChanged;
                parameters = value ?? new ObservableCollection<SilverParameter>();
                parameters.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(parameters);
                MarkChanged();
            }
        }

        public bool ShouldSerializeParameters()
        {
            return (Parameters != null && Parameters.Count > 0);
        }
    }
}
