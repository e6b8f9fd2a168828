/*
 * Holds the column appends of a select clause as repeated Append elements, and passes each
 * append's changes on to this object.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Select")]
    public class Select : BaseEditModel
    {
        private ObservableCollection<Append> append = new ObservableCollection<Append>();

        /// <summary>
        /// The setter replaces the field's initial collection with one that is hooked, so appends
        /// added to it later are watched.
        /// </summary>
        public Select()
        {
            Append = new ObservableCollection<Append>();
        }

        [XmlElement(ElementName = "Append")]
        public ObservableCollection<Append> Append
        {
            get
            {
                return append;
            }
            set
            {
                // The collection passed to this setter is watched, and items already present and
                // items added later are hooked.
                ForwardItemChanges(value);
                // The handler looks only at added items; removals and resets do nothing here.
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems != null && y.NewItems.Count > 0)
                    {
                        ForwardItemChanges(y.NewItems);
                    }

                };
                append = value;
            }
        }
    }
}
