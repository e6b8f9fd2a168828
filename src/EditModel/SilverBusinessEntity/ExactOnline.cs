/*
 * XML edit model for an ExactOnline element with identifier, topic and useLog attributes, all kept
 * as strings; UploadAction embeds it. Each setter stores the value and then calls PropertyChange
 * without comparing it to the old value.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    [XmlRoot(ElementName = "ExactOnline")]
    public class ExactOnline : BaseEditModel
    {
        string identifier;
        string topic;
        string useLog;


        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get => identifier;
            set
            {
                identifier = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="topic")]
        public string Topic
        {
            get => topic;
            set
            {
                topic = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// useLog is stored as raw text rather than parsed as a bool, so any attribute value
        /// round-trips unchanged.
        /// </summary>
        [XmlAttribute(AttributeName="useLog")]
        public string UseLog
        {
            get => useLog;
            set
            {
                useLog = value;
                PropertyChange();
            }
        }

    }
}
