/*
 * Models the OleDB element, which only wraps a QueryExtensions instance created in the
 * constructor. Its internal ShouldSerialize returns false when QueryExtensions is null and
 * otherwise passes on QueryExtensions' own answer, forming the middle link of the chain that
 * starts at BusinessEntityListDomain.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "OleDB")]
    public class OleDB : BaseEditModel
    {
        public OleDB()
        {
            this.QueryExtensions = new QueryExtensions();
        }

        private QueryExtensions queryExtensions;

        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions
        {
            get => queryExtensions;
            set
            {
                SetValue(ref queryExtensions, value);
            }
        }

        internal bool ShouldSerialize()
        {
            return queryExtensions != null && queryExtensions.ShouldSerialize();
        }
    }
}
