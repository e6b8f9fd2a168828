/*
 * Groups the Select, Where and OrderBy parts that extend a query, creating all three in the
 * constructor so they are non-null by default. Its ShouldSerialize feeds the chain used by OleDB
 * and BusinessEntityListDomain.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "QueryExtensions")]
    public class QueryExtensions : BaseEditModel
    {
        public QueryExtensions()
        {
            this.Select = new Select();
            this.Where = new EditModel.Where();
            this.OrderBy = new EditModel.OrderBy();
        }

        private EditModel.Where where;
        private EditModel.OrderBy orderBy;
        private Select select;


        [XmlElement(ElementName = "Select")]
        public Select Select
        {
            get => select;
            set
            {
                SetValue(ref select, value);
            }
        }

        [XmlElement(ElementName = "Where")]
        public EditModel.Where Where
        {
            get => where;
            set
            {
                SetValue(ref where, value);
            }
        }

        [XmlElement(ElementName = "OrderBy")]
        public EditModel.OrderBy OrderBy
        {
            get => orderBy;
            set
            {
                SetValue(ref orderBy, value);
            }
        }

        /// <summary>
        /// Select plays no part here: the block counts as worth writing only if Where or OrderBy
        /// reports content, and a null part counts as empty. For example, Where null and OrderBy
        /// with content gives true.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return (where != null && where.ShouldSerialize()) || (orderBy != null && orderBy.ShouldSerialize());
        }
    }
}
