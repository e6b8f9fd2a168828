/*
 * Holds one repository entry as six string XML attributes on an ESCRepository element: an
 * identifier, a base path, two directory settings, a server address and a connection string. No
 * value is parsed or checked here. Each setter stores its field and then calls the inherited
 * PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "ESCRepository")]
    public class ESCRepository : BaseEditModel
    {
        /// <summary>
        /// Nothing in this class enforces that the identifier is unique among the entries of an
        /// ESCRepositoryDomains list.
        /// </summary>
        private string identifier;

        private string basePath;

        private string synergyRootDir;

        private string synergyVirtualDir;

        private string silverEntityServerAddress;

        private string oleDbConnectionString;

        [XmlAttribute(AttributeName="identifier")]
        public string Identifier
        {
            get
            {
                return this.identifier;
            }
            set
            {
                this.identifier = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="synergyRootDir")]
        public string SynergyRootDir
        {
            get
            {
                return this.synergyRootDir;
            }
            set
            {
                this.synergyRootDir = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="basePath")]
        public string BasePath
        {
            get
            {
                return this.basePath;
            }
            set
            {
                this.basePath = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="synergyVirtualDir")]
        public string SynergyVirtualDir
        {
            get
            {
                return this.synergyVirtualDir;
            }
            set
            {
                this.synergyVirtualDir = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The server address is stored as raw text with no URI parsing, so any value is kept as
        /// entered.
        /// </summary>
        [XmlAttribute(AttributeName="silverEntityServerAddress")]
        public string SilverEntityServerAddress
        {
            get
            {

                return this.silverEntityServerAddress;
            }
            set
            {

                this.silverEntityServerAddress = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The XML attribute is spelled oleDBConnectionString, which differs in case from the field
        /// name. XML files must use that exact spelling for the value to load.
        /// </summary>
        [XmlAttribute(AttributeName="oleDBConnectionString")]
        public string OleDBConnectionString
        {
            get
            {
                return this.oleDbConnectionString;
            }
            set
            {
                this.oleDbConnectionString = value;
                PropertyChange();
            }
        }
    }
}
