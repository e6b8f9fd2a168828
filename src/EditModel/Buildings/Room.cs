/*
 * XML model of one Room element inside Rooms. It has an optional Security child and Who, What and
 * Actions children, each of which wraps a Controllers list with a show flag. Its attributes are
 * roomID, internalAllowed, externalAllowed, active and uiName. Each setter stores its field and
 * then calls PropertyChange from BaseEditModel.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Room")]
    public class Room : BaseEditModel
    {
        private BSecurity security;
        /// <summary>
        /// Who, What and BActions share the same shape, a Controllers list plus a show attribute,
        /// so a controller can be listed under any of the three.
        /// </summary>
        private Who who;
        private What what;
        private BActions actions;
        private string roomId;
        private string internalAllowed;
        private string externalAllowed;
        private string active;
        private string uiName;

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
        [XmlElement(ElementName = "Who")]
        public Who Who
        {
            get => who;
            set { who = value; PropertyChange(); }
        }
        [XmlElement(ElementName = "What")]
        public What What
        {
            get { return what; }
            set
            {
                what = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "Actions")]
        public BActions Actions
        {
            get { return actions; }
            set
            {
                actions = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// RoomID is a string, and nothing here checks it against the other rooms in the list.
        /// </summary>
        [XmlAttribute(AttributeName = "roomID")]
        public string RoomID
        {
            get { return roomId; }
            set
            {
                roomId = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// As on Floor, the allowed flags are strings, stored as written with no parsing.
        /// </summary>
        [XmlAttribute(AttributeName = "internalAllowed")]
        public string InternalAllowed
        {
            get { return internalAllowed; }
            set
            {
                internalAllowed = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "externalAllowed")]
        public string ExternalAllowed
        {
            get { return externalAllowed;}
            set
            {
                externalAllowed = value;
                PropertyChange();
            }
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
    }
}
