/*
 * XML model of one ReplicatorSetting element. It holds a source domain and identifier, a data
 * source name, a target domain and identifier, and scheduling attributes for start, end, interval,
 * rebuild and last run date. All values are strings, so times and numbers are stored as written,
 * and parsing is left to the code that reads them. Each setter stores the value and then calls
 * PropertyChange from BaseEditModel.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "ReplicatorSetting")]
    public class ReplicatorSetting : BaseEditModel
    {
        /// <summary>
        /// Source and target each pair a domain with an identifier; the two pairs are independent
        /// fields, and nothing here checks that they differ.
        /// </summary>
        private string sourceDomain;
        private string sourceIdentifier;
        private string dataSourceName;
        private string targetDomain;
        private string targetIdentifier;
        /// <summary>
        /// StartTime and EndTime are text, so nothing here checks their format or that the start
        /// comes before the end.
        /// </summary>
        private string startTime;
        private string endTime;
        /// <summary>
        /// Interval is text as well; this class fixes no unit or format for it.
        /// </summary>
        private string interval;
        private string rebuild;
        /// <summary>
        /// LastRunDate is an ordinary settable attribute, so it is serialized and deserialized the
        /// same way as the other values.
        /// </summary>
        private string lastRunDate;

        [XmlAttribute(AttributeName = "sourceDomain")]
        public string SourceDomain
        {
            get { return sourceDomain; }
            set
            {
                sourceDomain = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "sourceIdentifier")]
        public string SourceIdentifier
        {
            get { return sourceIdentifier; }
            set
            {
                sourceIdentifier = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "dataSourceName")]
        public string DataSourceName
        {
            get { return dataSourceName; }
            set { dataSourceName = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "targetDomain")]
        public string TargetDomain
        {
            get { return targetDomain; }
            set
            {
                targetDomain = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "targetIdentifier")]
        public string TargetIdentifier
        {
            get { return targetIdentifier; }
            set
            {
                targetIdentifier = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "startTime")]
        public string StartTime
        {
            get { return startTime; }
            set
            {
                startTime = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "endTime")]
        public string EndTime
        {
            get { return endTime; }
            set
            {
                endTime = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "interval")]
        public string Interval
        {
            get { return interval; }
            set
            {
                interval = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "rebuild")]
        public string Rebuild
        {
            get { return rebuild; }
            set
            {
                rebuild = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "lastRunDate")]
        public string LastRunDate
        {
            get { return lastRunDate; }
            set { lastRunDate = value; PropertyChange();  }
        }
    }
}
