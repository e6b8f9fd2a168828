/*
 * Holds the list of ESERepository entries, written as repeated ESERepository child elements
 * directly under ESERepositoryDomains.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    
    [XmlRoot(ElementName = "ESERepositoryDomains")]
    public class ESERepositoryDomains :BaseEditModel
    {
        /// <summary>
        /// Without an initializer this is null, and the getter returns null, until the setter runs.
        /// </summary>
        private ObservableCollection<ESERepository> eseRepository;

        [XmlElement(ElementName="ESERepository")]
        public ObservableCollection<ESERepository> ESERepository
        {
            get
            {
                return this.eseRepository;
            }
            // Detaches the handler from the previous list before the swap, so edits to it stop
            // reaching this model. A null value is replaced by an empty list, which is then hooked
            // and tracked before MarkChanged.
            set
            {
                if (this.eseRepository != null)
                    this.eseRepository.CollectionChanged -= Property_CollectionChanged;

                // Ensure property is never null
                this.eseRepository = value ?? new ObservableCollection<ESERepository>();

                this.eseRepository.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.eseRepository);

                MarkChanged();
            }
        }
    }
}
