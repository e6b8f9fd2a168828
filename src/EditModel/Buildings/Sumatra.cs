/*
 * XML model of a Sumatra element holding connection attributes: server base URL, local directory,
 * view definition, user name, password, database and module. All values are strings stored exactly
 * as read, and each setter stores the value and then calls PropertyChange from BaseEditModel.
 * BDomain holds one Sumatra next to one MSSR entry, both optional.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Sumatra")]
    public class Sumatra : BaseEditModel
    {
        private string serverBaseUrl;
        /// <summary>
        /// LocalDirectory is a plain path string; nothing here checks that it exists or combines it
        /// with ServerBaseURL.
        /// </summary>
        private string localDirectory;
        private string viewDefinition;
        private string userName;
        private string passWord;
        private string database;
        private string module;

        [XmlAttribute(AttributeName = "serverBaseURL")]
        public string ServerBaseURL
        {
            get { return serverBaseUrl; }
            set
            {
                serverBaseUrl = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "localDirectory")]
        public string LocalDirectory
        {
            get { return localDirectory; }
            set
            {
                localDirectory = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "viewDefinition")]
        public string ViewDefinition
        {
            get { return viewDefinition; }
            set
            {
                viewDefinition = value;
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
        /// UserName and PassWord use the same attribute names as on MSSR, but the two classes keep
        /// separate values.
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
        /// <summary>
        /// Database and Module have no defaults, so they stay null when their attributes are
        /// absent.
        /// </summary>
        [XmlAttribute(AttributeName = "database")]
        public string Database
        {
            get { return database; }
            set
            {
                database = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "module")]
        public string Module
        {
            get { return module; }
            set
            {
                module = value;
                PropertyChange();
            }
        }
    }
}
