/*
 * Models one entry of a lookup query: a select column, a where condition or an order-by term,
 * chosen by AppendType. Field name, header, operator, value and data type go to XML as attributes
 * and raise a property change when set. Sort order is held as an enum but written as the Direction
 * string, which together with DirectionSpecified keeps ascending order out of the XML.
 */
using Newtonsoft.Json;
using Silver.Models.Enums;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Append")]
    public class Append : BaseEditModel
    {
        /// <summary>
        /// Tells which clause an append belongs to; only Select changes how FieldName behaves.
        /// </summary>
        public enum TypesOfAppend
        {
            Select = 0,
            Where = 1,
            Order = 2,
        }


        /// <summary>
        /// Not part of the XML, so a deserialized append keeps null here until code sets it, and
        /// its header is then not filled from the field name.
        /// </summary>
        [XmlIgnore]
        public TypesOfAppend? AppendType { get; set; }

        private string fieldName;
        [XmlAttribute(AttributeName = "fieldName")]
        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                // The header copies the field name only for Select appends with no header yet;
                // setting "Price" fills the header with "Price", but a later "Cost" leaves "Price"
                // in place.
                if (columnHeaderText == null && AppendType == TypesOfAppend.Select)
                {
                    columnHeaderText = value;
                }

                PropertyChange();
            }
        }

        /// <summary>
        /// Descending becomes Ascending, and both Ascending and None become Descending.
        /// </summary>
        public void ToggleOrderMode()
        {
            if (OrderDirection == OrderModes.Ascending)
            {
                OrderDirection = OrderModes.Descending;
            }
            else
            {
                OrderDirection = OrderModes.Ascending;
            }
        }
        private string columnHeaderText;

        [XmlAttribute(AttributeName = "columnHeaderText")]
        public string ColumnHeaderText
        {
            get { return columnHeaderText; }
            set
            {
                columnHeaderText = value;
                PropertyChange();
            }
        }

        private string @operator;
        [XmlAttribute(AttributeName = "operator")]
        public string Operator
        {
            get { return @operator; }
            set
            {
                @operator = value;
                PropertyChange();
            } 
        }

        private string fieldValue;
        [XmlAttribute(AttributeName = "fieldValue")]
        public string FieldValue
        {
            get { return fieldValue; }
            set
            {
                fieldValue = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Kept out of the XML, so it does not survive a save and load.
        /// </summary>
        [XmlIgnore]
        public string TestInput { get; set; }
        

        private string dataType;

        [XmlAttribute(AttributeName = "dataType")]
        public string DataType
        {
            get { return dataType; }
            set
            {
                dataType = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// An append that is created or loaded with no direction attribute stays Ascending, because
        /// the Direction setter never runs.
        /// </summary>
        private OrderModes direction = OrderModes.Ascending;
        [XmlIgnore]
        public OrderModes OrderDirection
        {
            get { return this.direction; }
            set { this.direction = value; PropertyChange(); }
        }

        /// <summary>
        /// Descending is written as "DESC", and None and Ascending both give null, so no direction
        /// attribute is written.
        /// </summary>
        [XmlAttribute(AttributeName = "direction")]
        public string Direction
        {
            get { switch (OrderDirection)
                {
                    case OrderModes.Descending:
                        return "DESC";

                    case OrderModes.None:
                    case OrderModes.Ascending:
                    default:
                        return null;
                }
            }
            set
            {
                // Matching is exact: null gives None, "DESC" gives Descending, and any other text,
                // "desc" included, gives Ascending.
                if (value == null)
                {
                    OrderDirection = OrderModes.None;
                }
                else if (value == "DESC")
                {
                    OrderDirection = OrderModes.Descending;
                }
                else
                {
                    OrderDirection = OrderModes.Ascending;
                }

                PropertyChange();
            } 
        }

        /// <summary>
        /// Under the XmlSerializer Specified convention, ascending order never writes a direction
        /// attribute. The property is ignored for JSON.
        /// </summary>
        [JsonIgnore]
        public bool DirectionSpecified
        {
            get { return (this.OrderDirection != OrderModes.Ascending); }
        }
    }
}
