/*
 * XML model of an MSSR element holding connection attributes: server URL, report path, user name,
 * password and domain. Each setter stores the value and then calls PropertyChange from
 * BaseEditModel; BDomain holds one of these next to a Sumatra entry.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "MSSR")]
    public class MSSR : BaseEditModel
    {
        private string serverUrl;
        private string reportPath;
        private string userName;
        private string passWord;
        private string domain;

        /// <summary>
        /// ServerURL and ReportPath are stored as given; nothing here joins or checks them.
        /// </summary>
        [XmlAttribute(AttributeName = "serverURL")]
        public string ServerURL
        {
            get { return serverUrl; }
            set
            {
                serverUrl = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "reportPath")]
        public string ReportPath
        {
            get { return reportPath; }
            set
            {
                reportPath = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "userName")]
        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// PassWord is a string attribute like the others, so it is written into the XML along with
        /// them when the model is serialized.
        /// </summary>
        [XmlAttribute(AttributeName = "passWord")]
        public string PassWord
        {
            get { return passWord; }
            set
            {
                passWord = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "domain")]
        public string Domain
        {
            get { return domain; }
            set
            {
                domain = value;
                PropertyChange();
            }
        }
    }
}
