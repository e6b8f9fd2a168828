/*
 * Holds the look of a barcode as an XML-serializable edit model. Witdh and Height are written as
 * Sizing child elements, and type, logoUrl, showText and color are written as attributes of the
 * BarcodeSettings element. Every setter passes the new value to SetValue, which is inherited from
 * BaseEditModel.
 */
using System.Xml.Serialization;
using Silver.Models.Template;

namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "BarcodeSettings")]
    public class BarcodeSettings : BaseEditModel
    {
        private Sizing width;
        private Sizing height;
        /// <summary>
        /// This default stays in place when the XML has no type attribute, because XmlSerializer
        /// sets a member only when its attribute is present.
        /// </summary>
        private string type = "BarcodeType.Code128";
        private string color;
        private bool showText;
        private string logoUrl;

        /// <summary>
        /// Gives both Sizing members non-null instances, so a new object can be used at once.
        /// During deserialization the elements found in the XML replace these instances.
        /// </summary>
        public BarcodeSettings()
        {
            Witdh = new Sizing();
            Height = new Sizing();
        }


        /// <summary>
        /// The element name has to stay exactly as spelled here, because XmlSerializer matches
        /// stored elements to this member by name.
        /// </summary>
        [XmlElement(ElementName = "Witdh")]
        public Sizing Witdh
        {
            get
            {
                return width;
            }
            set => SetValue(ref width, value);
        }

        [XmlElement(ElementName = "Height")]
        public Sizing Height
        {
            get
            {
                return height;
            }
            set => SetValue(ref height, value);
        }

        [XmlAttribute(AttributeName = "type")]
        public string Type
        {
            get
            {
                return type;
            }
            set => SetValue(ref type, value);
        }

        [XmlAttribute(AttributeName = "logoUrl")]
        public string LogoUrl
        {
            get
            {
                return logoUrl;
            }
            set => SetValue(ref logoUrl, value);
        }

        [XmlAttribute(AttributeName = "showText")]
        public bool ShowText
        {
            get
            {
                return showText;
            }
            set => SetValue(ref showText, value);
        }

        [XmlAttribute(AttributeName = "color")]
        public string Color
        {
            get
            {
                return color;
            }
            set => SetValue(ref color, value);
        }
    }
}
