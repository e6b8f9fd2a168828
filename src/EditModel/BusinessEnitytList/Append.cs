/*
 * Maps the Append element used by Where and OrderBy. It holds a property name and value with a
 * data type, an operator, inValues and inLookUp text, and a direction. All seven attributes are
 * raw strings, so nothing here checks that the operator, data type or direction is valid.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "Append")]
    public class Append
    {

        [XmlAttribute(AttributeName = "propertyName")]
        public string PropertyName { get; set; }
        [XmlAttribute (AttributeName = "propertyValue")]
        public string PropertyValue { get; set; }
        [XmlAttribute (AttributeName = "dataType")]
        public string DataType { get; set; }
        [XmlAttribute (AttributeName = "operator")]
        public string Operator { get; set; }
        [XmlAttribute (AttributeName = "inValues")]
        public string InValues { get; set; }
        [XmlAttribute (AttributeName = "inLookUp")]
        public string InLookUp { get; set; }
        [XmlAttribute (AttributeName = "direction")]
        public string Direction { get; set; }
    }
}
