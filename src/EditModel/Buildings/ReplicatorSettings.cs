/*
 * XML wrapper for a ReplicatorSettings element holding one ReplicatorSetting child rather than a
 * list; BuildingEditModel holds one instance of this wrapper.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "ReplicatorSettings")]
    public class ReplicatorSettings : BaseEditModel
    {
        private ReplicatorSetting replicatorSetting;

        [XmlElement(ElementName = "ReplicatorSetting")]
        public ReplicatorSetting ReplicatorSetting
        {
            get { return replicatorSetting; }
            set { replicatorSetting = value; PropertyChange();  }
        }
    }
}
