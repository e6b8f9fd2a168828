/*
 * XML model of one Floor element inside Floors: optional Security and Rooms children plus floorID,
 * uiName, internalAllowed, externalAllowed and active attributes. Each setter stores the field
 * first and then calls PropertyChange from BaseEditModel. Rooms continues the hierarchy down to
 * individual Room entries.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Floor")]
    public class Floor : BaseEditModel
    {
        private BSecurity security;
        private Rooms rooms;
        private string floorId;
        private string uiName;
        private string internalAllowed;
        private string externalAllowed;
        private string active;

        [XmlElement(ElementName = "Security")]
        public BSecurity Security
        {
            get { return security; }
            set
            {
                security = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "Rooms")]
        public Rooms Rooms
        {
            get { return rooms; }
            set
            {
                rooms = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// FloorID is a string attribute; nothing here checks that it is unique among the floors in
        /// the list.
        /// </summary>
        [XmlAttribute(AttributeName = "floorID")]
        public string FloorID
        {
            get { return floorId; }
            set
            {
                floorId = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get { return uiName; }
            set
            {
                uiName = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The allowed flags and active are strings, not bools, so values are kept as written in
        /// the XML and their meaning is decided by the code that reads them.
        /// </summary>
        [XmlAttribute(AttributeName = "internalAllowed")]
        public string InternalAllowed
        {
            get { return internalAllowed; }
            set { internalAllowed = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "externalAllowed")]
        public string ExternalAllowed
        {
            get { return externalAllowed; }
            set { externalAllowed = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "active")]
        public string Active
        {
            get { return active; }
            set
            {
                active = value;
                PropertyChange();
            }
        }
    }
}
