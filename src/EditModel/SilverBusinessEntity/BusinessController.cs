/*
 * Holds one business controller definition as eight string XML attributes under a
 * BusinessController root element, so XmlSerializer can read and write it. Every property uses the
 * same pattern: the getter returns its backing field, and the setter writes the field and then
 * calls the inherited PropertyChange. That way each edit made through a property passes through
 * the BaseEditModel hook.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "BusinessController")]
    public class BusinessController : BaseEditModel
    {
        /// <summary>
        /// The backing fields hold the raw attribute text and nothing here parses or validates it.
        /// A date or time attribute is kept exactly as written, including an empty string. A field
        /// stays null when its attribute is absent, because none has an initializer.
        /// </summary>
        private string name;

        private string startDateProperty;

        private string endDateProperty;

        private string titleProperty;

        private string searchProperty;

        private string openSimplified;

        private string defaultStartTime;

        private string defaultEndTime;

        /// <summary>
        /// Each setter writes the field before calling PropertyChange, so whatever that base call
        /// does already sees the new value. Every property below keeps the same order.
        /// </summary>
        [XmlAttribute(AttributeName="name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="startDateProperty")]
        public string StartDateProperty
        {
            get
            {
                return this.startDateProperty;
            }
            set
            {
                this.startDateProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="endDateProperty")]
        public string EndDateProperty
        {
            get
            {
                return this.endDateProperty;
            }
            set
            {
                this.endDateProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="titleProperty")]
        public string TitleProperty
        {
            get
            {
                return this.titleProperty;
            }
            set
            {
                this.titleProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="searchProperty")]
        public string SearchProperty
        {
            get
            {
                return this.searchProperty;
            }
            set
            {
                this.searchProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="openSimplified")]
        public string OpenSimplified
        {
            get
            {
                return this.openSimplified;
            }
            set
            {
                this.openSimplified = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// DefaultStartTime and DefaultEndTime are plain strings. No time format is checked here,
        /// and nothing checks that the start comes before the end.
        /// </summary>
        [XmlAttribute(AttributeName="defaultStartTime")]
        public string DefaultStartTime
        {
            get
            {
                return this.defaultStartTime;
            }
            set
            {
                this.defaultStartTime = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="defaultEndTime")]
        public string DefaultEndTime
        {
            get
            {
                return this.defaultEndTime;
            }
            set
            {
                this.defaultEndTime = value;
                PropertyChange();
            }
        }
    }
}
