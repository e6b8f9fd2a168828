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
        /// Unlike the other collection wrappers, this setter does not subscribe to
        /// CollectionChanged, so adding or removing items is not reported; only replacing the whole
        /// list is.
        /// </summary>
        [XmlElement(ElementName = "EOLRest")]
        public ObservableCollection<EOLRest> EOLRest
        {
            get => eolRest;  
            set
            {
                eolRest = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        private ObservableCollection<EditModel.Solution.EOLRest> eolRest;
    }
}
