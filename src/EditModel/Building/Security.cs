/*
 * Maps the Security element shared by the building classes. It has method, domain and identifier
 * attributes plus optional InternalUser and ExternalUser children with the same attributes, so one
 * element can carry top-level values and separate values for internal and external users.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{
    [XmlRoot(ElementName = "Security")]
    public class Security
    {

        [XmlAttribute(AttributeName = "method")]
        public string Method { get; set; }
        [XmlAttribute(AttributeName = "domain")]
        public string Domain { get; set; }
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }
        [XmlElement(ElementName = "InternalUser")]
        public InternalUser InternalUser { get; set; }
        [XmlElement(ElementName = "ExternalUser")]
        public ExternalUser ExternalUser { get; set; }
    }
}
