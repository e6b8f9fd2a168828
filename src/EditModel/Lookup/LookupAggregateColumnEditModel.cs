/*
 * Describes one aggregate column: a function, the field it applies to, and the alias under which
 * GetColumns lists it in Aggregate mode. A new column starts as Count over "*" with no alias, and
 * GetColumns drops blank aliases.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Column")]
    public class LookupAggregateColumnEditModel : BaseEditModel
    {
        private LookupAggregateFunction function = LookupAggregateFunction.Count;

        [XmlAttribute(AttributeName = "function")]
        public LookupAggregateFunction Function
        {
            get => function;
            set => SetValue(ref function, value);
        }

        private string fieldName = "*";

        [XmlAttribute(AttributeName = "fieldName")]
        public string FieldName
        {
            get => fieldName;
            set => SetValue(ref fieldName, value);
        }

        private string alias;

        [XmlAttribute(AttributeName = "alias")]
        public string Alias
        {
            get => alias;
            set => SetValue(ref alias, value);
        }
    }
}
