/*
 * Models a Domain XML element that wraps one OleDB block created in the constructor.
 * OleDBSpecified lets XmlSerializer emit OleDB only when its Where or OrderBy append lists are
 * non-empty. ShouldSerialize instead delegates down through OleDB and QueryExtensions.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "Domain")]
    public class BusinessEntityListDomain : BaseEditModel
    {
        public BusinessEntityListDomain()
        {
            this.OleDB = new OleDB();
        }

        private OleDB oleDB;

        [XmlElement(ElementName = "OleDB")]
        public OleDB OleDB
        {
            get => oleDB;
            set
            {
                SetValue(ref oleDB, value);
            }
        }

        [JsonIgnore]
        public bool OleDBSpecified => oleDB.QueryExtensions.Where.Appends.Count > 0 
                                      || oleDB.QueryExtensions.OrderBy.Appends.Count > 0;

        public bool ShouldSerialize()
        {
            return oleDB != null && oleDB.ShouldSerialize();
        }
    }
}
