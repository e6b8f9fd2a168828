using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Solution
{
    /// <summary>
    /// Container for the EOLRest entries.
    /// </summary>
    [XmlRoot(ElementName = "EOLRestDomains")]
    public class EOLRestDomains : BaseEditModel
    {
    
        /// <summary>
        /// Like the other collection wrappers, adding or removing items is reported, as is
        /// replacing the whole list; a null value becomes an empty list.
        /// </summary>
        [XmlElement(ElementName = "EOLRest")]
        public ObservableCollection<EOLRest> EOLRest
        {
            get => eolRest;  
            set => SetObservableCollection(ref eolRest, value, Property_CollectionChanged);
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        private ObservableCollection<EditModel.Solution.EOLRest> eolRest;
    }
}
