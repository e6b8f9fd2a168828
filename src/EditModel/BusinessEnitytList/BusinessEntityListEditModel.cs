/*
 * Holds the editable definition of a business entity list and maps it to a BusinessEntityList XML
 * element. Scalar settings become attributes, while Domain, OptimizedQueries and list properties
 * become child elements. Each setter stores its field and then raises a change notification
 * through PropertyChange or SetValue from the base class. The Specified flags and
 * ShouldSerializeSerializableProperties let XmlSerializer skip values left empty or false. List
 * properties live in the observable Properties collection for editing and reach XML only through
 * SerializableProperties, which writes just the entries whose ShouldSerialize returns true and
 * rebuilds the collection when a document is read.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using Silver.Models.EditModel.BusinessEntity;



namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "BusinessEntityList")]
    public class BusinessEntityListEditModel : BaseComponentEditModel
    {
        #region Private Fields         
        private BusinessEntityListDomain domain;
        private string editedName;
        private OptimizedQueries optimizedQueries;
        private string basementDomain;
        private string basementDomainIdentifier;
        private string name;
        private string uiName;
        private string version;
        private string businessEntityName;
        private bool allowListEdit;
        private bool allowListAddNew;
        private bool allowListCreateNew;
        private string schedulerDataSubjectField;
        private string schedulerDataStartField;
        private string schedulerDataEndField;
        private string schedulerDateSelected;
        private string schedulerUseCurrentDate;
        private string schedulerDefaultView;
        private string allowExcelExportFunction;
        private bool allowLinkedListSearch;
        private string defaultFilterMask;
        private string cardTemplate;
        private string navigationUrl;
        private string allowSearch;
        private string showTitle;
        #endregion

        #region Public Constructors

        public BusinessEntityListEditModel()
        {           
            // XmlSerializer builds the object through this parameterless constructor before it
            // sets members, so a document without a Domain element keeps this empty domain instead
            // of null.
            Domain = new BusinessEntityListDomain();
        }

        #endregion        
        #region Serialize
        /// <summary>
        /// XmlSerializer ignores this collection, so the XML round trip runs through
        /// SerializableProperties. That setter replaces this collection with a new instance, so
        /// handlers attached to the old instance do not follow it.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<BusinessEntityListProperty> Properties { get; set; } = new ObservableCollection<BusinessEntityListProperty>();
        #endregion Serialize

        #region Public Properties

        /// <summary>
        /// Every serializer ignores this runtime link to the entity the list is built on, so it is
        /// null after loading until code assigns it.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public BusinessEntityEditModel BusinessEntity { get; set; }

        [XmlElement(ElementName = "Domain")]
        public BusinessEntityListDomain Domain
        {
            get => domain;
            set => SetValue(ref domain, value);
        }
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public bool Expanded { get; set; }

        /// <summary>
        /// XmlSerializer reads this under the Domain plus Specified naming pattern: the Domain
        /// element is written only when a domain exists and its own ShouldSerialize returns true.
        /// The JsonIgnore keeps the flag itself out of Newtonsoft output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool DomainSpecified => domain != null && domain.ShouldSerialize();

        [XmlAttribute(AttributeName = "cardTemplate")]
        public string CardTemplate
        {
            get => cardTemplate;
            set { cardTemplate = value; PropertyChange(); }
        }
        /// <summary>
        /// The cardTemplate attribute is left out when the template is null or empty, and reading
        /// such a document leaves the field null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool CardTemplateSpecified => !string.IsNullOrEmpty(cardTemplate);
        [XmlElement(ElementName = "OptimizedQueries")]
        public OptimizedQueries OptimizedQueries
        {
            get => optimizedQueries;
            set => SetValue(ref optimizedQueries, value);
        }
        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set { basementDomain = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set { basementDomainIdentifier = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set { name = value; PropertyChange(); }
        }
        /// <summary>
        /// Not written to XML. Until a value is set, or after it is set to null, it reads back the
        /// current Name, so a pending name can differ from Name without changing it.
        /// </summary>
        [XmlIgnore]
        public string EditedName { get => editedName ?? Name; set { editedName = value; PropertyChange(); } }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set { uiName = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get => version;
            set { version = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "businessEntityName")]
        public string BusinessEntityName
        {
            get => businessEntityName;
            set { businessEntityName = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "allowListEdit")]
        public bool AllowListEdit
        {
            get => allowListEdit;
            set { allowListEdit = value; PropertyChange(); }
        }
        /// <summary>
        /// Like the other bool Specified flags here, this writes the attribute only when it is
        /// true. A false value is omitted, and a missing attribute reads back as false.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool AllowListEditSpecified => allowListEdit;

        [XmlAttribute(AttributeName = "allowListAddNew")]
        public bool AllowListAddNew
        {
            get => allowListAddNew;
            set { allowListAddNew = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool AllowListAddNewSpecified => allowListAddNew;

        [XmlAttribute(AttributeName = "allowListCreateNew")]
        public bool AllowListCreateNew
        {
            get => allowListCreateNew;
            set { allowListCreateNew = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool AllowListCreateNewSpecified => allowListCreateNew;

        [XmlAttribute(AttributeName = "schedulerDataSubjectField")]
        public string SchedulerDataSubjectField
        {
            get => schedulerDataSubjectField;
            set { schedulerDataSubjectField = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "schedulerDataStartField")]
        public string SchedulerDataStartField
        {
            get => schedulerDataStartField;
            set { schedulerDataStartField = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "schedulerDataEndField")]
        public string SchedulerDataEndField
        {
            get => schedulerDataEndField;
            set { schedulerDataEndField = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "schedulerDateSelected")]
        public string SchedulerDateSelected
        {
            get => schedulerDateSelected;
            set { schedulerDateSelected = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "schedulerUseCurrentDate")]
        public string SchedulerUseCurrentDate
        {
            get => schedulerUseCurrentDate;
            set { schedulerUseCurrentDate = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "schedulerDefaultView")]
        public string SchedulerDefaultView
        {
            get => schedulerDefaultView;
            set { schedulerDefaultView = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "allowExcelExportFunction")]
        public string AllowExcelExportFunction
        {
            get => allowExcelExportFunction;
            set { allowExcelExportFunction = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "allowLinkedListSearch")]
        public bool AllowLinkedListSearch
        {
            get => allowLinkedListSearch;
            set { allowLinkedListSearch = value; PropertyChange(); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool AllowLinkedListSearchSpecified => allowLinkedListSearch;

        [XmlAttribute(AttributeName = "defaultFilterMask")]
        public string DefaultFilterMask
        {
            get => defaultFilterMask;
            set { defaultFilterMask = value; PropertyChange(); }
        }


        [XmlAttribute(AttributeName = "navigationUrl")]
        public string NavigationUrl
        {
            get => navigationUrl;
            set { navigationUrl = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "allowSearch")]
        public string AllowSearch
        {
            get => allowSearch;
            set { allowSearch = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "showTitle")]
        public string ShowTitle
        {
            get => showTitle;
            set { showTitle = value; PropertyChange(); }
        }
        /// <summary>
        /// Example: with three entries whose Override is true, false, true, the getter returns an
        /// array of two, so entries with Override false are dropped on save. It returns null when
        /// Properties is null. The setter wraps the deserialized array in a new collection and
        /// turns null into an empty one.
        /// </summary>
        [XmlElement("BusinessEntityListProperty")]
        public BusinessEntityListProperty[] SerializableProperties
        {
            get => Properties?.Where(x => x.ShouldSerialize()).ToArray();
            set => Properties = value != null ? new ObservableCollection<BusinessEntityListProperty>(value) : new ObservableCollection<BusinessEntityListProperty>();
        }

        /// <summary>
        /// Lets XmlSerializer and Newtonsoft.Json skip the element entirely when no entry would be
        /// written, rather than emitting an empty result. It applies the same ShouldSerialize
        /// filter that the getter uses.
        /// </summary>
        public bool ShouldSerializeSerializableProperties() => Properties != null && Properties.Any(x => x.ShouldSerialize());

        #endregion
    }
}
