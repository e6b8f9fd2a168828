/*
 * Holds the aggregate columns in a change-tracked collection. The constructor subscribes the
 * field-initialised list by hand because that list never passes through the setter; replacements
 * go through SetObservableCollection with the same handler.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Aggregate")]
    public class LookupAggregateEditModel : BaseEditModel
    {
        public LookupAggregateEditModel()
        {
            columns.CollectionChanged += Property_CollectionChanged;
        }

        private ObservableCollection<LookupAggregateColumnEditModel> columns =
            new ObservableCollection<LookupAggregateColumnEditModel>();

        [XmlElement(ElementName = "Column")]
        public ObservableCollection<LookupAggregateColumnEditModel> Columns
        {
            get => columns;
            set => SetObservableCollection(ref columns, value, Property_CollectionChanged);
        }
    }
}
