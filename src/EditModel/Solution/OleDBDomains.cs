/*
 * Holds the list of OleDB entries as repeated OleDB child elements directly under OleDBDomains.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "OleDBDomains")]
    public class OleDBDomains : BaseEditModel
    {
        /// <summary>
        /// The field has no initializer, so the getter yields null until the setter is first
        /// called.
        /// </summary>
        private ObservableCollection<OleDB> oleDb;

        [XmlElement(ElementName="OleDB")]
        public ObservableCollection<OleDB> OleDB
        {
            get
            {
                return this.oleDb;
            }
            // Unsubscribes from the old list, swaps in the new one (or an empty list for null),
            // subscribes and attaches the tracker, then calls MarkChanged.
            set
            {
                if (this.oleDb != null)
                    this.oleDb.CollectionChanged -= Property_CollectionChanged;

                // Ensure property is never null
                this.oleDb = value ?? new ObservableCollection<OleDB>();

                this.oleDb.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.oleDb);

                MarkChanged();
            }
        }
    }
}
