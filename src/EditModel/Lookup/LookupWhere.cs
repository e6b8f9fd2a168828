/*
 * Keeps the Append entries of a Where element in a change-tracked collection. The constructor
 * subscribes the field-initialised list, and the setter rewires the handler whenever the list is
 * replaced.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Where")]
    public class LookupWhere : BaseEditModel
    {
        public LookupWhere()
        {
            append.CollectionChanged += Property_CollectionChanged;
        }

        private ObservableCollection<LookupAppend> append = new ObservableCollection<LookupAppend>();

        [XmlElement(ElementName = "Append")]
        public ObservableCollection<LookupAppend> Append
        {
            get => append;
            set
            {
                // Uses the same sequence as RolesEditModel.Roles: unsubscribe the old list, swap
                // null for an empty one, subscribe, attach the tracker and mark the model changed.
                if (append != null) append.CollectionChanged -= Property_CollectionChanged;
                append = value ?? new ObservableCollection<LookupAppend>();
                append.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(append);
                MarkChanged();
            }
        }
    }
}
