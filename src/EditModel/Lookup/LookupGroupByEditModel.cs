/*
 * Holds the group-by columns in a change-tracked collection. The constructor hooks the
 * field-initialised list by hand because that list never passes through the setter, and
 * replacements go through SetObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "GroupBy")]
    public class LookupGroupByEditModel : BaseEditModel
    {
        public LookupGroupByEditModel()
        {
            columns.CollectionChanged += Property_CollectionChanged;
        }

        private ObservableCollection<LookupGroupByColumnEditModel> columns =
            new ObservableCollection<LookupGroupByColumnEditModel>();

        [XmlElement(ElementName = "Column")]
        public ObservableCollection<LookupGroupByColumnEditModel> Columns
        {
            get => columns;
            set => SetObservableCollection(ref columns, value, Property_CollectionChanged);
        }
    }
}
