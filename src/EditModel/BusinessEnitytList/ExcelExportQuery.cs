/*
 * Holds one ExcelExportQuery XML element made of four string attributes plus the element's inner
 * text. Each setter stores the value and then raises PropertyChange. All fields start null, and
 * XmlSerializer writes no attribute for a null string.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "ExcelExportQuery")]
    public class ExcelExportQuery : BaseEditModel
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "method")]
        public string Method
        {
            get => method;
            set { method = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "domain")]
        public string Domain
        {
            get => domain;
            set { domain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get => identifier;
            set { identifier = value; PropertyChange(); }
        }

        /// <summary>
        /// XmlText puts this value in the element's body instead of an attribute, so the element
        /// carries the four attributes and this text with no child elements.
        /// </summary>
        [XmlText]
        public string Text
        {
            get => text;
            set { text = value; PropertyChange(); }
        }

        private string name;
        private string method;
        private string domain;
        private string identifier;
        private string text;
    }
}
