/*
 * Maps the InternalUser and ExternalUser elements nested inside Security. Both classes share the
 * same four attributes, method, domain, identifier and redirectURL, so one XML block can set
 * different values for internal and external users.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{
    [XmlRoot(ElementName = "InternalUser")]
    public class InternalUser
    {

        [XmlAttribute(AttributeName = "method")]
        public string Method { get; set; }
        [XmlAttribute(AttributeName = "domain")]
        public string Domain { get; set; }
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
        /// <summary>
        /// Stored as text; no URL validation happens when the XML is read.
        /// </summary>
        [XmlAttribute(AttributeName = "redirectURL")]
        public string RedirectURL { get; set; }
    }

    [XmlRoot(ElementName = "ExternalUser")]
    public class ExternalUser
    {
        [XmlAttribute(AttributeName = "method")]
        public string Method { get; set; }
        [XmlAttribute(AttributeName = "domain")]
        public string Domain { get; set; }
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
        [XmlAttribute(AttributeName = "redirectURL")]
        public string RedirectURL { get; set; }
    }
}
