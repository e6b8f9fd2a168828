/*
 * XML edit model for one EOLRest connection entry: an identifier, base URL, division, client ID
 * and secret, and trace and registered settings, all held as strings. Each setter stores the value
 * and then calls the parameterless PropertyChange, with no check against the old value. Fields
 * have no initializers, so attributes absent from the XML stay null.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Solution
{
    [XmlRoot(ElementName="EOLRest")]
    public class EOLRest : BaseEditModel
    {
        string identifier;
        string baseUrl;
        string division;
        string clientId;
        string clientSecret;
        string trace;
        string registered;

        [XmlAttribute(AttributeName="identifier")]
        public string Identifier
        {
            get => identifier;
            set
            {
                identifier = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The XML attribute is baseURL with uppercase URL while the field is baseUrl; only the
        /// attribute name affects the serialized form, and clientID below follows the same pattern.
        /// </summary>
        [XmlAttribute(AttributeName="baseURL")]
        public string BaseURL
        {
            get => baseUrl;
            set
            {
                baseUrl = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="division")]
        public string Division
        {
            get => division;
            set
            {
                division = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="clientID")]
        public string ClientID
        {
            get => clientId;
            set
            {
                clientId = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName="clientSecret")]
        public string ClientSecret
        {
            get => clientSecret;
            set
            {
                clientSecret = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// trace and registered are strings, so their values are stored exactly as written in the
        /// XML and are not parsed.
        /// </summary>
        [XmlAttribute(AttributeName="trace")]
        public string Trace
        {
            get => trace;
            set
            {
                trace = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="registered")]
        public string Registered
        {
            get => registered;
            set
            {
                registered = value;
                PropertyChange();
            }
        }
    }
}
