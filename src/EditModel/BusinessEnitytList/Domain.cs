/*
 * Wraps one OleDB settings object, created in the constructor, and decides when it is written out.
 * Under the XmlSerializer Specified convention, the OleDB element is written only when its query
 * extensions hold at least one where or order-by append.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "Domain")]
    public class Domain : BaseEditModel
    {
        private Silver.Models.EditModel.BusinessEnitytList.OleDB oleDB;

        public Domain()
        {
            this.OleDB = new Silver.Models.EditModel.BusinessEnitytList.OleDB();
        }

        [XmlElement(ElementName = "OleDB")]
        public Silver.Models.EditModel.BusinessEnitytList.OleDB OleDB
        {
            get
            {
                return this.oleDB;
            }
            set
            {
                this.SetValue(ref this.oleDB, value);
            }
        }

        /// <summary>
        /// Not written to JSON; for XML, three where appends give true, while empty where and
        /// order-by lists give false and drop the element.
        /// </summary>
        [JsonIgnore]
        public bool OleDBSpecified
        {
            get
            {
                return this.oleDB.QueryExtensions.Where.Appends.Count > 0 || this.oleDB.QueryExtensions.OrderBy.Appends.Count > 0;
            }
        }
        /// <summary>
        /// True only when an OleDB object is present and its own ShouldSerialize also returns true.
        /// </summary>
        public bool ShouldSerialize()
        {
            return this.oleDB != null && this.oleDB.ShouldSerialize();
        }
    }
}
