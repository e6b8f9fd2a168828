/*
 * Holds the list of ESCRepository entries, each serialized as a repeated ESCRepository child
 * element with no wrapper element.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "ESCRepositoryDomains")]
    public class ESCRepositoryDomains : BaseEditModel
    {
        /// <summary>
        /// The field has no initializer, so the getter returns null until the setter first runs.
        /// </summary>
        private ObservableCollection<ESCRepository> escRepository;

        [XmlElement(ElementName="ESCRepository")]
        public ObservableCollection<ESCRepository> ESCRepository
        {
            get
            {
                return this.escRepository;
            }
            // Unhooks the old list first, so a discarded list no longer feeds changes into this
            // model. A null value becomes an empty list. The new list is then hooked and tracked,
            // and MarkChanged is called.
            set
            {
                if (this.escRepository != null)
                    this.escRepository.CollectionChanged -= Property_CollectionChanged;

                // Ensure property is never null
                this.escRepository = value ?? new ObservableCollection<ESCRepository>();

                this.escRepository.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.escRepository);

                MarkChanged();
            }
        }

    }
}
