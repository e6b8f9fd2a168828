/*
 * Holds the list of ExactOnline entries as repeated ExactOnline child elements directly under
 * ExactOnlineDomains.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "ExactOnlineDomains")]
    public class ExactOnlineDomains : BaseEditModel
    {
        /// <summary>
        /// The field has no initializer, so the getter returns null until the setter is first
        /// called.
        /// </summary>
        private ObservableCollection<ExactOnline> exactOnline;

        [XmlElement(ElementName = "ExactOnline")]
        public ObservableCollection<ExactOnline> ExactOnline
        {
            get
            {
                return this.exactOnline;
            }
            // The old list is unsubscribed first, so changes to a replaced list no longer reach
            // this model. A null value becomes an empty list, and the new list gets the handler
            // and tracker before MarkChanged.
            set
            {
                if (this.exactOnline != null)
                {
                    this.exactOnline.CollectionChanged -= Property_CollectionChanged;
                }

                // Ensure property is never null
                this.exactOnline = value ?? new ObservableCollection<ExactOnline>();

                this.exactOnline.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.exactOnline);

                MarkChanged();
            }
        }
    }
}
