/*
 * An edit-model base that adds a Level attribute and a marketItemId attribute. Both setters go
 * through SetValue.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel
{
    public class BaseComponentEditModel : BaseEditModel
    {
        private string level = "";

        [XmlAttribute(AttributeName = "Level")]
        public string Level
        {
            get
            {
                return level;
            }
            set
            {
                SetValue(ref level, value);
            }
        }

        /// <summary>
        /// XmlSerializer reads a bool named after a member plus "Specified" to decide whether to
        /// write that member. Level is therefore left out while it is "", and JsonIgnore keeps this
        /// flag out of JSON.
        /// </summary>
        [JsonIgnore]
        public bool LevelSpecified => level != "";

        private string marketItemId;

        [XmlAttribute(AttributeName = "marketItemId")]
        public string MarketItemID
        {
            get
            {
                return marketItemId;
            }
            set
            {
                SetValue(ref marketItemId, value);
            }
        }
    }
}
