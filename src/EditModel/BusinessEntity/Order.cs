/*
 * Turns a sort order into XML. OrderMode is the in-memory value and is not serialized itself.
 * DefaultSortOrder maps it to "ASC", "DESC" or nothing in both directions. OrderField is a derived
 * flag that is written out and ignored when read back.
 */
using Newtonsoft.Json;
using Silver.Models.Enums;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Order")]
    public class Order: BaseEditModel
    {
        private OrderModes orderMode;
        /// <summary>
        /// Persisted only through DefaultSortOrder.
        /// </summary>
        [XmlIgnore]
        public OrderModes OrderMode
        {
            get => orderMode;
            set
            {
                orderMode = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// Written to XML, and ignored when read back, since OrderMode comes from defaultSortOrder.
        /// It is false only when OrderMode is None.
        /// </summary>
        [XmlAttribute(AttributeName = "orderField")]
        public bool OrderField
        {
            get
            {
                if(OrderMode == OrderModes.None)
                {
                    return false; ;
                }
                return true;
            }
            set { }
        }

        [XmlAttribute(AttributeName = "defaultSortOrder")]
        public string DefaultSortOrder
        {
            get
            {
                // Any mode other than Ascending or Descending, including None, yields null, so the
                // attribute is omitted.
                switch (OrderMode)
                {
                    case OrderModes.Ascending:
                        return "ASC";                        
                    case OrderModes.Descending:
                        return "DESC";                                            
                }
                return null;
            }
            set
            {
                // Matching is exact and case-sensitive. Null sets None, "ASC" and "DESC" set their
                // modes, and any other text, such as "asc", leaves OrderMode unchanged.
                if (value == null)
                {
                    OrderMode = OrderModes.None;
                }
                else if (value == "ASC")
                {
                    OrderMode = OrderModes.Ascending;
                }
                else if (value == "DESC")
                {
                    OrderMode = OrderModes.Descending;
                }
            }
        }
    }
}
