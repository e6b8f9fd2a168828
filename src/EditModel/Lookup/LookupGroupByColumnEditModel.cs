/*
 * Describes one group-by column by its fieldName; GetColumns lists it in Aggregate mode unless the
 * name is null or blank.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Column")]
    public class LookupGroupByColumnEditModel : BaseEditModel
    {
        private string fieldName;

        [XmlAttribute(AttributeName = "fieldName")]
        public string FieldName
        {
            get => fieldName;
            set => SetValue(ref fieldName, value);
        }
    }
}
