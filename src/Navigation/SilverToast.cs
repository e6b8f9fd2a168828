/*
 * Toast notification data with a type, a message and a link flag, serialized as XML attributes.
 * Each setter stores the value and then calls PropertyChange. The old value is not compared, so
 * assigning the same value still triggers the call.
 */
using Silver.Models.EditModel;
using System.Xml.Serialization;

namespace Silver.Models.Navigation
{
    public class SilverToast : BaseEditModel
    {
        private string type;
        private string message;
        private bool link;

        [XmlAttribute(AttributeName = "type")]
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The attribute names differ in case, "type" versus "Message" and "Link", and each must
        /// match the XML exactly.
        /// </summary>
        [XmlAttribute(AttributeName = "Message")]
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "Link")]
        public bool Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
                PropertyChange();
            }
        }
    }
}
