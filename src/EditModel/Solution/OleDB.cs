/*
 * Holds one OleDB data source entry: identifier, connection string, type and territory as string
 * XML attributes, plus a registered flag as a bool attribute. Each setter stores its field and
 * then calls PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "OleDB")]
    public class OleDB : BaseEditModel
    {
        private string identifier;

        private string connectionString;

        private string type;

        private string essenceTerritory;

        /// <summary>
        /// Defaults to false. XmlSerializer writes it as the attribute text true or false, and a
        /// missing attribute on load leaves it false.
        /// </summary>
        private bool registered;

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

        /// <summary>
        /// The connection string is kept verbatim; nothing here parses it or opens a connection.
        /// </summary>
        [XmlAttribute(AttributeName="connectionString")]
        public string ConnectionString
        {
            get
            {
                return this.connectionString;
            }
            set
            {
                this.connectionString = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Type is raw text, and no fixed set of values is enforced here.
        /// </summary>
        [XmlAttribute(AttributeName="type")]
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="essenceTerritory")]
        public string EssenceTerritory
        {
            get
            {
                return this.essenceTerritory;
            }
            set
            {
                this.essenceTerritory = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="registered")]
        public bool Registered
        {
            get
            {

                return this.registered;
            }
            set
            {

                this.registered = value;

                PropertyChange();
            }
        }
    }
}
