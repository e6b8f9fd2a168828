/*
 * Holds four on/off switches as bool XML attributes on an UpdateSettings element. Each switch
 * defaults to false, and each setter stores its field and then calls PropertyChange.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.Solution
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "UpdateSettings")]
    public class UpdateSettings : BaseEditModel
    {
        /// <summary>
        /// No Specified members exist here, so XmlSerializer writes all four attributes as true or
        /// false every time. A missing attribute on load leaves the flag false.
        /// </summary>
        private bool startPage;

        private bool printTemplates;

        private bool exportTemplates;

        private bool translations;

        /// <summary>
        /// The four flags are independent; setting one never changes another.
        /// </summary>
        [XmlAttribute(AttributeName="startPage")]
        public bool StartPage
        {
            get
            {
                return this.startPage;
            }
            set
            {
                this.startPage = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="printTemplates")]
        public bool PrintTemplates
        {
            get
            {
                return this.printTemplates;
            }
            set
            {
                this.printTemplates = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="exportTemplates")]
        public bool ExportTemplates
        {
            get
            {
                return this.exportTemplates;
            }
            set
            {
                this.exportTemplates = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="translations")]
        public bool Translations
        {
            get
            {
                return this.translations;
            }
            set
            {
                this.translations = value;
                PropertyChange();
            }
        }
    }
}
