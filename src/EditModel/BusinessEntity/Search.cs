/*
 * Holds the search-form settings of a business-entity field: the search field and its method, the
 * control type and style, default value, operator and range end, plus name, UI name, controller
 * and position values that are kept out of designer binding. Every setter stores its value and
 * then calls PropertyChange. All simple values are strings saved as XML attributes, and
 * SearchFieldMethod is the only child element. SearchFieldSpecified and IsSerializable use the
 * same test, so both depend on SearchField being non-empty.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Silver.Models.Actions;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Search")]
    public class Search : BaseEditModel
    {
        /// <summary>
        /// Every field starts null, and XmlSerializer writes no attribute for a null string. A
        /// Search that was never set therefore saves as an empty element.
        /// </summary>
        string basementDomain;
        string basementDomainIdentifier;
        string searchField;
        string controlStyleAttribute;
        string booleanDefaultValue;
        string defaultSearchValue;
        string controlType;
        string defaultSearchOperator;
        string defaultSearchRangeEndValue;
        string name;
        string uiName;
        string businessController;
        string position;
        MethodCallerAction searchFieldMethod;
        string navigationUrl;

        /// <summary>
        /// Starts null here, although the designer lists "OleDB".
        /// </summary>
        [XmlAttribute(AttributeName = "basementDomain")]
        [DisplayName("REFERENCE BASEMENT")]
        [BindableListPropertyInDesignerGridView("OleDB")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }
       
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        [DisplayName("REFERENCE BASEMENT")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "searchField")]
        [DisplayName("SEARCH FIELD")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string SearchField
        {
            get => searchField;
            set
            {
                searchField = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Null and "" are omitted, and "Name" is written as searchField="Name". Without this
        /// check, an empty string would be written as an empty attribute.
        /// </summary>
        [JsonIgnore]
        public bool SearchFieldSpecified => searchField != null && searchField.Length > 0;

        //FUNCTION
        [XmlElement(ElementName = "SearchFieldMethod")]
        [DisplayName("SEARCH FIELD METHOD")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public MethodCallerAction SearchFieldMethod
        {
            // This child element is not covered by SearchFieldSpecified. It is written whenever it
            // is non-null, even if SearchField is empty.
            get => searchFieldMethod;
            set
            {
                searchFieldMethod = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "controlStyleAttribute")]
        [DisplayName("CONTROL ATTRIBUTE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string ControlStyleAttribute
        {
            get => controlStyleAttribute;
            set
            {
                controlStyleAttribute = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Boolean-style text with no Specified partner, so any non-null value, including "false",
        /// is written.
        /// </summary>
        [XmlAttribute(AttributeName = "booleanDefaultValue")]
        [DisplayName("BOOLEAN DEFAULT VALUE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string BooleanDefaultValue
        {
            get => booleanDefaultValue;
            set
            {
                booleanDefaultValue = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "defaultSearchValue")]
        [DisplayName("SEARCH VALUE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string DefaultSearchValue
        {
            get => defaultSearchValue;
            set
            {
                defaultSearchValue = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "controlType")]
        [DisplayName("CONTROL TYPE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string ControlType
        {
            get => controlType;
            set
            {
                controlType = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "defaultSearchOperator")]
        [DisplayName("SEARCH OPERATOR")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string DefaultSearchOperator
        {
            get => defaultSearchOperator;
            set
            {
                defaultSearchOperator = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Stored independently of DefaultSearchValue and DefaultSearchOperator. No setter here
        /// reads the others.
        /// </summary>
        [XmlAttribute(AttributeName = "defaultSearchRangeEndValue")]
        [DisplayName("SEARCH RANGE END VALUE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        public string DefaultSearchRangeEndValue
        {
            get => defaultSearchRangeEndValue;
            set
            {
                defaultSearchRangeEndValue = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "navigationUrl")]
        [DisplayName("NAVIGATION URL")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string NavigationUrl
        {
            get => navigationUrl;
            set
            {
                navigationUrl = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Name, UiName, BusinessController and Position are kept out of designer binding, but they
        /// are still saved as XML attributes whenever they are non-null.
        /// </summary>
        [XmlAttribute(AttributeName = "name")]
        [DisplayName("NAME")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [IgnoreBindingInDesigner]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "uiName")]
        [DisplayName("UI NAME")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [IgnoreBindingInDesigner]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "businessController")]
        [DisplayName("BUSINESS CONTROLLER")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [IgnoreBindingInDesigner]
        public string BusinessController
        {
            get => businessController;
            set
            {
                businessController = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "position")]
        [DisplayName("POSITION")]
        [GroupTabType(TabType.Display)]
        [Category("Search Fields")]
        [IgnoreBindingInDesigner]
        public string Position
        {
            get => position;
            set
            {
                position = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Returns the same answer as SearchFieldSpecified: true only when SearchField is non-null
        /// and non-empty. Other values, such as a set SearchFieldMethod, do not affect the result.
        /// </summary>
        public bool IsSerializable()
        {
            return SearchFieldSpecified;
        }
    }
}
