/*
 * Defines a business entity for editing and for XML. Base entities, methods, rules, external
 * reports, searches, security and reply mode become child elements, and the remaining settings
 * become attributes. Google calendar and map settings are edited as separate properties but stored
 * packed into two semicolon-separated attributes, whose getters rebuild the packed string and
 * whose setters split it back. Specified flags, DefaultValue and an initialized Security let
 * XmlSerializer omit values left at their defaults. Property lookups search either the serialized
 * BaseEntity collection or the runtime-only BaseEntities, and accept a plain name or a
 * "baseEntity.property" form.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "BusinessEntity")]
    public class BusinessEntityEditModel : BaseComponentEditModel
    {
        #region Private Fiels
        private ObservableCollection<BaseEntity> baseEntity;
        private Methods methods;
        private Rules rules;
        private ExternalReports externalReports;
        private Searches searches;
        private string name;
        private string uiName;
        private string domain;
        private string version;
        private string description;
        private string defaultBusinessController;
        private string defaultFilterMask;
        //Google
        private string googleAddToCalendarUrl;
        private string googleMapsProperties;
        private bool useShareCollaborate;
        private string colMode;
        private int previewSize;
        private int previewerHeight;
        private string previewerClassName;
        private bool blockForUi;
        private string googleCalendarLocation;
        private string googleCalendarDescription;
        private string googleCalendarEndDate;
        private string googleCalendarStartDate;
        private string googleAddress;
        private string googleZipcode;
        private string googleCity;
        private string cardTemplate;
        /// <summary>
        /// Starts as a new instance so SecuritySpecified can ask whether it still holds defaults; a
        /// document without a Security element keeps this instance.
        /// </summary>
        private Security security = new Security();
        private ReplyModeConfiguration replyModeConfiguration;
        private string composition = "SingleEntity";
        #endregion
        #region Public Properties
        [XmlAttribute(AttributeName = "cardTemplate")]
        public string CardTemplate
        {
            get => cardTemplate;
            set { cardTemplate = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool CardTemplateSpecified => !string.IsNullOrEmpty(cardTemplate);

        /// <summary>
        /// Runtime edit models of the base entities, ignored by every serializer. GetBaseProperty
        /// searches only this sequence, so it must be assigned before those lookups, because a null
        /// value makes them throw.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public IEnumerable<BaseEntityEditModel> BaseEntities { get; set; }
        [XmlElement(ElementName = "ReplyModeConfiguration")]
        public ReplyModeConfiguration ReplyModeConfiguration
        {
            get => replyModeConfiguration;
            set => SetValue(ref replyModeConfiguration, value);
        }
        [XmlElement(ElementName = "Security")]
        public Security Security
        {
            get => security;
            set => SetValue(ref security, value);
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool SecuritySpecified => !security.IsDefault();
        [XmlElement(ElementName = "BaseEntity")]
        public ObservableCollection<BaseEntity> BaseEntity
        {
            get => baseEntity;
            // Detaches the handler from the old collection before the swap, so edits to a
            // discarded collection no longer raise change tracking. Null is replaced by an empty
            // collection, so after any assignment the getter returns non-null, though the field
            // stays null until the first assignment.
            set
            {
                // Odpięcie tracking z starej kolekcji
                if (baseEntity != null)
                    baseEntity.CollectionChanged -= Property_CollectionChanged;

                baseEntity = value ?? new ObservableCollection<BaseEntity>();

                // Podpięcie tracking do nowej kolekcji
                baseEntity.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(baseEntity);

                MarkChanged();
            }
        }



        [XmlElement(ElementName = "Methods")]
        public Methods Methods
        {
            get => methods;
            set => SetValue(ref methods, value);
        }
        [XmlElement(ElementName = "Rules")]
        public Rules Rules
        {
            get => rules;
            set => SetValue(ref rules, value);
        }
        [XmlElement(ElementName = "ExternalReports")]
        public ExternalReports ExternalReports
        {
            get => externalReports;
            set => SetValue(ref externalReports, value);
        }
        [XmlElement(ElementName = "Searches")]
        public Searches Searches
        {
            get => searches;
            set => SetValue(ref searches, value);
        }
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set { name = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set { uiName = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "domain")]
        public string Domain
        {
            get => domain;
            set { domain = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get => version;
            set { version = value; PropertyChange(); }
        }
        /// <summary>
        /// The DefaultValue tells XmlSerializer to omit the attribute when it equals
        /// "SingleEntity", and CompositionSpecified applies the same test. A missing attribute
        /// reads back as the field's initial "SingleEntity".
        /// </summary>
        [DefaultValue("SingleEntity")]
        [XmlAttribute(AttributeName = "composition")]
        public string Composition
        {
            get => composition;
            set { composition = value; PropertyChange(); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool CompositionSpecified => composition!= "SingleEntity";

        [XmlAttribute(AttributeName = "description")]
        public string Description
        {
            get => description;
            set { description = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "defaultBusinessController")]
        public string DefaultBusinessController
        {
            get => defaultBusinessController;
            set { defaultBusinessController = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "defaultFilterMask")]
        public string DefaultFilterMask
        {
            get => defaultFilterMask;
            set { defaultFilterMask = value; PropertyChange(); }
        }
        #region Google
        [XmlAttribute(AttributeName = "googleAddToCalendarURL")]
        public string GoogleAddToCalendarURL
        {
            get
            {
                // Ignores any stored value and rebuilds the string from the four calendar parts in
                // start, end, description, location order. With all four null it returns ";;;".
                googleAddToCalendarUrl = $"{GoogleCalendarStartDate};{GoogleCalendarEndDate};{GoogleCalendarDescription};{GoogleCalendarLocation}";
                return googleAddToCalendarUrl;
            }
            set
            {
                // Splits only when the value holds a ';' and yields at least four parts, and drops
                // any extra parts. So "a;b;c;d;e" sets start a, end b, description c, location d,
                // and the getter then returns "a;b;c;d". A shorter value such as "a;b" leaves the
                // parts untouched, and because the getter rebuilds from them, the assigned text is
                // not what reads back.
                if (value != null && value.Contains(";"))
                {
                    var propartytab = value.Split(';');
                    if (propartytab.Length > 3)
                    {
                        GoogleCalendarStartDate = propartytab[0];
                        GoogleCalendarEndDate = propartytab[1];
                        GoogleCalendarDescription = propartytab[2];
                        GoogleCalendarLocation = propartytab[3];
                    }
                }
                // The value is stored even when it was not split, but every read overwrites it
                // from the parts.
                googleAddToCalendarUrl = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Rebuilds the value through the getter, and treats an all-separator value such as ";;;"
        /// as unset.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool GoogleAddToCalendarURLSpecified => GoogleAddToCalendarURL != null && GoogleAddToCalendarURL.Replace(";", "").Trim().Length > 0;

        /// <summary>
        /// Not written as its own attribute; it persists only through GoogleAddToCalendarURL, where
        /// a ';' inside a part is read back as a separator.
        /// </summary>
        [XmlIgnore]
        public string GoogleCalendarStartDate
        {
            get => googleCalendarStartDate; set
            {
                googleCalendarStartDate = value; PropertyChange();
            }
        }
        [XmlIgnore]
        public string GoogleCalendarEndDate
        {
            get => googleCalendarEndDate; set
            {
                googleCalendarEndDate = value; PropertyChange();
            }
        }
        [XmlIgnore]
        public string GoogleCalendarDescription
        {
            get => googleCalendarDescription; set
            {
                googleCalendarDescription = value; PropertyChange();
            }
        }
        [XmlIgnore]
        public string GoogleCalendarLocation
        {
            get => googleCalendarLocation; set
            {
                googleCalendarLocation = value; PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "googleMapsProperties")]
        public string GoogleMapsProperties
        {
            get
            {
                // Packs address, zipcode and city with a trailing ';', for example "A;Z;C;". That
                // string splits into four parts with an empty last one, so the setter's check for
                // more than two parts accepts it, and a round trip restores all three values.
                googleMapsProperties = $"{GoogleAddress};{GoogleZipcode};{GoogleCity};";
                return googleMapsProperties;
            }
            set
            {
                if (value != null && value.Contains(";"))
                {
                    var propartytab = value.Split(';');
                    if (propartytab.Length > 2)
                    {
                        GoogleAddress = propartytab[0];
                        GoogleZipcode = propartytab[1];
                        GoogleCity = propartytab[2];
                    }
                }
                googleMapsProperties = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// With all three parts null the getter yields ";;;", which this flag treats as unset, so
        /// the attribute is omitted.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool GoogleMapsPropertiesSpecified => GoogleMapsProperties != null && GoogleMapsProperties.Replace(";", "").Trim().Length > 0;
        /// <summary>
        /// Persisted only through GoogleMapsProperties, like the zipcode and the city.
        /// </summary>
        [XmlIgnore]
        public string GoogleAddress
        {
            get => googleAddress; set
            {
                googleAddress = value; PropertyChange();
            }
        }
        [XmlIgnore]
        public string GoogleZipcode
        {
            get => googleZipcode; set
            {
                googleZipcode = value; PropertyChange();
            }
        }


        [XmlIgnore]
        public string GoogleCity
        {
            get => googleCity; set
            {
                googleCity = value; PropertyChange();
            }
        }
        #endregion

        [XmlAttribute(AttributeName = "useShareCollaborate")]
        public bool UseShareCollaborate
        {
            get => useShareCollaborate;
            set { useShareCollaborate = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool UseShareCollaborateSpecified => useShareCollaborate;

        [XmlAttribute(AttributeName = "colMode")]
        public string ColMode
        {
            get => colMode;
            set { colMode = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "previewSize")]
        public int PreviewSize
        {
            get => previewSize;
            set { previewSize = value; PropertyChange(); }
        }
        /// <summary>
        /// A zero or negative size is omitted and reads back as 0; the same holds for
        /// PreviewerHeight.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool PreviewSizeSpecified => previewSize > 0;

        [XmlAttribute(AttributeName = "previewerHeight")]
        public int PreviewerHeight
        {
            get => previewerHeight;
            set { previewerHeight = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool PreviewerHeightSpecified => previewerHeight > 0;

        [XmlAttribute(AttributeName = "previewerClassName")]
        public string PreviewerClassName
        {
            get => previewerClassName;
            set { previewerClassName = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "blockForUI")]
        public bool BlockForUI
        {
            get => blockForUi;
            set { blockForUi = value; PropertyChange(); }
        }

        /// <summary>
        /// Like UseShareCollaborate, this is written only when true.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool BlockForUISpecified => blockForUi;
        #endregion
        #region Public Constructors
        public BusinessEntityEditModel()
        {
        }
        #endregion
        /// <summary>
        /// Trims the name first, so a null name throws. A dotted name such as "Customer.Name" goes
        /// to the two-argument overload as base entity "Customer" and property "Name", and parts
        /// after a second dot are ignored. A plain name is matched against BaseEntityPropertyName
        /// across BaseEntities in order, and the first hit or null is returned.
        /// </summary>
        public Silver.Models.EditModel.Property GetBaseProperty(string propertyName)
        {
            propertyName = propertyName.Trim();
            Silver.Models.EditModel.Property property = null;
            if (propertyName.Contains("."))
            {
                var propartytab = propertyName.Split(".");
                property = GetBaseProperty(propartytab[0], propartytab[1]);
            }
            else
            {
                foreach (var be in BaseEntities)
                {
                    property = be.Properties.Property.FirstOrDefault(x => x.BaseEntityPropertyName == propertyName);
                    if (property != null)
                    {
                        break;
                    }
                }
            }
            return property;
        }


        /// <summary>
        /// Unlike GetBaseProperty, this does not trim and it searches the serialized BaseEntity
        /// collection. The plain form matches BaseEntityPropertyName, while the dotted form goes to
        /// the overload that matches Name, so "X" and "Entity.X" may find different properties.
        /// </summary>
        public Property GetProperty(string propertyName)
        {
            Property property = null;
            if (propertyName.Contains("."))
            {
                var propertyParts = propertyName.Split(".");
                property = GetProperty(propertyParts[0], propertyParts[1]);
            }
            else
            {
                foreach (var be in BaseEntity)
                {
                    property = be.Property.FirstOrDefault(x => x.BaseEntityPropertyName == propertyName);
                    if (property != null)
                    {
                        break;
                    }
                }
            }
            return property;
        }
        /// <summary>
        /// Falls back to a search of all base entities when the entity name is empty or no entity
        /// has that name, so "Missing.Name" behaves like "Name". The fallback cannot loop: parts
        /// made by the dotted split contain no '.', so the single-argument overload searches
        /// directly.
        /// </summary>
        public Silver.Models.EditModel.Property GetBaseProperty(string baseEntityName, string propertyName)
        {
            if (!string.IsNullOrEmpty(baseEntityName))
            {
                var baseEntity = BaseEntities.FirstOrDefault(x => x.Name == baseEntityName);
                if (baseEntity != null)
                {
                    return baseEntity.Properties.Property.FirstOrDefault(x => x.BaseEntityPropertyName == propertyName);
                }
            }
            return GetBaseProperty(propertyName);
        }

        /// <summary>
        /// Returns null when no base entity has that name, with no fallback. The match is on the
        /// property's Name, not on BaseEntityPropertyName.
        /// </summary>
        public Property GetProperty(string baseEntityName, string propertyName)
        {
            return this.BaseEntity.FirstOrDefault(x => x.Name == baseEntityName)?.Property.FirstOrDefault(x => x.Name == propertyName);
        }
    }
}
