/*
 * Holds one ExactOnline connection entry as string properties. Identifier, division, authorization
 * profile id, trace and registered are XML attributes, while the base URL is kept out of XML. Each
 * setter stores its field and then calls PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;

    using Newtonsoft.Json;

    [XmlRoot(ElementName = "ExactOnline")]
    public class ExactOnline : BaseEditModel
    {
        private string identifier;

        private string baseUrl;

        private string division;

        private string authorizationProfileId;

        private string trace;

        private string registered;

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
        /// XmlIgnore keeps BaseURL out of both writing and reading XML, so after loading from XML
        /// it is null until code sets it. It is still a public property with no JsonIgnore.
        /// </summary>
        [XmlIgnore]
        public string BaseURL
        {
            get
            {
                return this.baseUrl;
            }
            set
            {
                this.baseUrl = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="division")]
        public string Division
        {
            get
            {
                return this.division;
            }
            set
            {
                this.division = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="authorizationProfileId")]
        public string AuthorizationProfileId
        {
            get
            {
                return this.authorizationProfileId;
            }
            set
            {
                this.authorizationProfileId = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Trace and Registered are strings rather than bools, so any text is stored and no
        /// true/false parsing happens here.
        /// </summary>
        [XmlAttribute(AttributeName="trace")]
        public string Trace
        {
            get
            {
                return this.trace;
            }
            set
            {

                this.trace = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="registered")]
        public string Registered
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
