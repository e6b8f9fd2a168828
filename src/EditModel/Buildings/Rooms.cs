/*
 * XML wrapper for a Rooms element; each repeated Room child becomes one list entry, and only
 * replacing the list calls PropertyChange.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{

    [XmlRoot(ElementName = "Rooms")]
    public class Rooms : BaseEditModel
    {
        private List<Room> room;

        [XmlElement(ElementName = "Room")]
        public List<Room> Room
        {
            get { return room; }
            set
            {
                room = value;
                PropertyChange();
            }
        }
    }
}
