/*
 * Describes one property of a business entity and collects its per-context settings as child
 * elements: Label, Input, Search, List, Order, Validators, Source, Domain and ExternalLinks. The
 * constructor creates Label and Input at once. The Search, List, Validators and Source getters
 * pass a new instance to SetValue whenever their field is null, while Order, Domain and
 * ExternalLinks stay null until they are assigned. ToggleOrderMode moves the sort state through
 * None, Ascending and Descending by editing and finally dropping Order. Simple settings are XML
 * attributes, and several are left out while empty or zero. IsForeignKeySegment is computed from
 * SynchMasterPropertyName rather than read from its own field.
 */
using Newtonsoft.Json;
using Silver.Models.Actions;
using Silver.Models.Enums;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Property")]
    public class Property : BaseEditModel
    {
        #region Fields
        string name;
        string uiName;
        // for validation selected type this type show in select in proerty dialog;
        string type;
        /// <summary>
        /// Boolean-style text; the Required property pairs it with SilverBooleanToStringConverter
        /// for display.
        /// </summary>
        string required;
        string entryHelper;
        string dataType;
        /// <summary>
        /// A string here, while Input.MaxLength is an int. The two are not kept in step by this
        /// class.
        /// </summary>
        string maxLength;
        Label label;
        Input input;
        Search search;
        List list;
        Order order;
        Validators validators;
        Source source;
        Domain domain;
        ExternalLinks externalLinks;
        string basementDomain;
        string basementDomainIdentifier;
        string baseEntityPropertyName;
        string businessEntityPropertyName;
        string hideFromUi;
        MethodCallerAction hideFromUiMethod;
        string synchMasterPropertyName;
        /// <summary>
        /// Only the IsForeignKeySegment setter writes this field, and the getter does not read it.
        /// </summary>
        bool isForeignKeySegment;
        int identifierPart;
        int ordinalPosition;
        string externalLink;
        string externalSource;
        int uiPriority;
        string icon;

        #endregion 
        #region Ctor
        /// <summary>
        /// Because Label and Input are never null on a new Property, XmlSerializer writes both
        /// elements even when they hold only defaults. On load, an absent element leaves these
        /// constructor instances in place.
        /// </summary>
        public Property()
        {
            Label = new Label();
            Input = new Input();
        }
        #endregion
        #region Method

        /// <summary>
        /// Change order mode from true to false or false to true
        /// </summary>
        public void ToggleOrderMode()
        {
            // A missing Order is first created in the None state, so the switch below moves it
            // straight to Ascending. One call on a property with no Order therefore ends at
            // Ascending.
            if (Order == null)
            {
                Order = new Order { OrderMode = OrderModes.None };
            }
            // The full cycle is: no Order, then Ascending, then Descending, then no Order again.
            // Each call advances one step.
            switch (Order?.OrderMode)
            {
                case OrderModes.None:
                    Order.OrderMode = OrderModes.Ascending;
                    break;
                case OrderModes.Ascending:
                    Order.OrderMode = OrderModes.Descending;
                    break;
                case OrderModes.Descending:
                    // The old instance is set to None before the reference is dropped, so any code
                    // still holding that object sees None. The next call starts again at
                    // Ascending.
                    Order.OrderMode = OrderModes.None;
                    Order = null;
                    break;
                // Any OrderMode outside these three cases is left unchanged.
                default:
                    break;
            }
        }
        #endregion
        #region Attribute

        [XmlAttribute(AttributeName = "name")]
        [DisplayName("NAME")]
        [BindableListPropertyInDesignerGridViewAttribute("")]
        [GroupTabType(TabType.Define)]
        [Browsable(false)]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// An auto-property with XmlIgnore and no PropertyChange call. Its value is not saved to
        /// XML, and changes to it are not reported.
        /// </summary>
        [XmlIgnore]
        [DisplayName("GROUP NAME")]
        [BindableListPropertyInDesignerGridView("General", ListHelperType.GroupListHelper)]
        [GroupTabType(TabType.Define)]
        [Browsable(false)]
        public string GroupName { get; set; }

        // این propery y که در مدل موجود نیست هماهنگ نگردد
        [XmlAttribute(AttributeName = "uiName")]
        [DisplayName("UI NAME")]
        [BindableListPropertyInDesignerGridView("")]
        [Browsable(true)]
        [GroupTabType(TabType.Define)]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }
            
        [XmlAttribute(AttributeName = "icon")]
        [DisplayName("ICON")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Define)]
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                PropertyChange();
            }
        }

        //for validation
        [XmlAttribute(AttributeName = "type")]
        [DisplayName("DATA TYPE")]
        [BindableListPropertyInDesignerGridViewAttribute("String")]
        [TypeConverter(typeof(PropertyTypeConverter))]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string Type
        {
            get => type;
            set
            {
                type = value;
                PropertyChange();
            }
        }

        // می باشد string برای validation  که مقدار نوع داده     
        [XmlAttribute(AttributeName = "required")]
        [DisplayName("REQUIRED")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [TypeConverter(typeof(SilverBooleanToStringConverter))]
        [GroupTabType(TabType.Define)]
        [Category("Predefined Checks-&-Balances")]
        public string Required
        {
            get => required;
            set
            {
                required = value;
                PropertyChange();
            }
        }

        //Property Format
        [XmlAttribute(AttributeName = "entryHelper")]
        [DisplayName("FORMAT")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Define)]
        [Category("Predefined Checks-&-Balances")]
        public string EntryHelper
        {
            get => entryHelper;
            set
            {
                entryHelper = value;
                PropertyChange();
            }
        }
        // نوع دیتای عدد در دیتابیس : عدد کامل ، عدد صحیح و ----
        [XmlAttribute(AttributeName = "dataType")]
        [Category("Predefined Checks-&-Balances")]
        [DisplayName("Number Subtype")]
        [BindableListPropertyInDesignerGridView("Integer", ListHelperType.PropertyDataTypeHelper)]
        [GroupTabType(TabType.Define)]
        [TypeConverter(typeof(DataTypeConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string DataType
        {
            get => dataType;
            set
            {
                dataType = value;
                PropertyChange();
            }
        }

        // طول property در جدول دیتابیس
        [XmlAttribute(AttributeName = "maxLength")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [IgnoreBindingInDesigner]
        public string MaxLength
        {
            get => maxLength;
            set
            {
                maxLength = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Label and Input have no lazy creation. If either is set to null, later reads return null
        /// until a new instance is assigned.
        /// </summary>
        [XmlElement(ElementName = "Label")]
        public Label Label { get => label; set => SetValue(ref label, value); }
        [XmlElement(ElementName = "Input")]
        public Input Input { get => input; set => SetValue(ref input, value); }
        [XmlElement(ElementName = "Search")]
        public Search Search
        {
            // Reading this property is not free of side effects. When the field is null, the read
            // passes a new Search to SetValue, the same path an assignment takes. Property has no
            // Specified partner for Search.
            get
            {
                if (search == null)
                    SetValue(ref search, new Search());
                return search;
            }
            set => SetValue(ref search, value);
        }
        [XmlElement(ElementName = "List")]
        public List List
        {
            // Same lazy pattern as Search: a null field is replaced through SetValue before it is
            // returned.
            get
            {
                if (list == null)
                    SetValue(ref list, new List());
                return list;
            }
            set => SetValue(ref list, value);
        }
        /// <summary>
        /// Not created lazily. Null is also the state ToggleOrderMode returns to after Descending.
        /// </summary>
        [XmlElement(ElementName = "Order")]
        public Order Order { get => order; set { SetValue(ref order, value); } }

        [XmlElement(ElementName = "Validators")]
        public Validators Validators
        {
            // Lazy, like Search. The check in ValidatorsSpecified deliberately avoids this getter.
            get
            {
                if (validators == null)
                    SetValue(ref validators, new Validators());
                return validators;
            }
            set { SetValue(ref validators, value); }
        }
        /// <summary>
        /// Reads the field rather than the property, so checking never creates a Validators object.
        /// The element is written only when one exists and its ShouldSerializ returns true.
        /// </summary>
        [JsonIgnore]
        public bool ValidatorsSpecified => validators != null && validators.ShouldSerializ();

        [XmlElement(ElementName = "Source")]
        public Source Source
        {
            get
            {
                if (source == null)
                    SetValue(ref source, new Source());
                return source;
            }
            set { SetValue(ref source, value); }
        }
        /// <summary>
        /// Uses the same field-based test as ValidatorsSpecified: a Source that was never read or
        /// set is not written.
        /// </summary>
        [JsonIgnore]
        public bool SourceSpecified => source != null && source.ShouldSerializ();

        /// <summary>
        /// Domain and ExternalLinks stay null until assigned and are then written as their own
        /// elements.
        /// </summary>
        [XmlElement(ElementName = "Domain")]
        public Domain Domain { get => domain; set { SetValue(ref domain, value); } }
        [XmlElement(ElementName = "ExternalLinks")]
        public ExternalLinks ExternalLinks { get => externalLinks; set { SetValue(ref externalLinks, value); } }

        /// <summary>
        /// Starts null, although the designer lists "OleDB".
        /// </summary>
        [XmlAttribute(AttributeName = "basementDomain")]
        [DisplayName("REFERENCE BASEMENT DOMAIN")]
        [BindableListPropertyInDesignerGridView("OleDB")]
        [GroupTabType(TabType.Define)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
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
        [DisplayName("REFERENCE BASEMENT DOMAIN IDENTIFIER")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Define)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "baseEntityPropertyName")]
        [DisplayName("BASE ENTITY PROPERTY NAME")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Define)]
        [Category("General Information")]
        public string BaseEntityPropertyName
        {
            get => baseEntityPropertyName;
            set
            {
                baseEntityPropertyName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "businessEntityPropertyName")]
        [DisplayName("ADDITIONAL ENTITY PROPERTY NAME")]
        [BindableListPropertyInDesignerGridView("")]
        [IgnoreBindingInDesigner]
        public string BusinessEntityPropertyName
        {
            get => businessEntityPropertyName;
            set
            {
                businessEntityPropertyName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "hideFromUI")]
        [DisplayName("HIDE FROM UI")]
        [BindableListPropertyInDesignerGridView("false")]
        [GroupTabType(TabType.Define)]
        [Category("Type Specific Definition")]
        public string HideFromUI
        {
            get => hideFromUi;
            set
            {
                hideFromUi = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Only checks for emptiness, so "" and null are omitted while both "true" and "false" are
        /// written.
        /// </summary>
        [JsonIgnore]
        public bool HideFromUISpecified => hideFromUi != null && hideFromUi.Length > 0;

        [XmlElement(ElementName = "HideFromUiMethod")]
        public MethodCallerAction HideFromUiMethod
        {
            get => hideFromUiMethod;
            set
            {
                hideFromUiMethod = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "synchMasterPropertyName")]
        [DisplayName("SYNC MASTER PROPERTY NAME")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Define)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string SynchMasterPropertyName
        {
            get => synchMasterPropertyName;
            set
            {
                synchMasterPropertyName = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The getter is derived. With SynchMasterPropertyName "CustomerId" it returns true, and
        /// with null or "" it returns false. The setter only stores the private field, so a loaded
        /// isForeignKeySegment value does not change what this property returns.
        /// </summary>
        [XmlAttribute(AttributeName = "isForeignKeySegment")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        public bool IsForeignKeySegment { get => !string.IsNullOrEmpty(synchMasterPropertyName); set => isForeignKeySegment = value;}

        /// <summary>
        /// Uses the same test as the getter, so the attribute only ever appears as
        /// isForeignKeySegment="true".
        /// </summary>
        [JsonIgnore]
        public bool IsForeignKeySegmentSpecified => !string.IsNullOrEmpty(synchMasterPropertyName);

        [XmlAttribute(AttributeName = "identifierPart")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.IdentifierPart)]
        public int IdentifierPart
        {
            get => identifierPart;
            set
            {
                identifierPart = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Goes through the property, which returns the field unchanged. Zero is omitted.
        /// </summary>
        [JsonIgnore]
        public bool IdentifierPartSpecified => IdentifierPart != 0;

        [XmlAttribute(AttributeName = "ordinalPosition")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.OrdinalPosition)]
        public int OrdinalPosition 
        { 
            get => ordinalPosition;
            set
            {
                ordinalPosition = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Zero is omitted, so an unset position and an explicit 0 look the same in XML.
        /// </summary>
        [JsonIgnore]
        public bool OrdinalPositionSpecified => ordinalPosition != 0;

        [XmlAttribute(AttributeName = "externalLink")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [Category("External")]
        public string ExternalLink
        {
            get => externalLink;
            set
            {
                externalLink = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "externalSource")]
        [BindableInPropertyGridView(false)]
        [GroupTabType(TabType.Define)]
        [Category("External")]
        public string ExternalSource
        {
            get => externalSource;
            set
            {
                externalSource = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "uiPriority")]
        [DisplayName("FLEX UI PRIORITY")]
        [BindableInPropertyGridView("0")]
        public int UiPriority
        {
            get => uiPriority;
            set
            {
                uiPriority = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Zero is the field default and is omitted; 3 is written as uiPriority="3".
        /// </summary>
        [JsonIgnore]
        public bool UiPrioritySpecified => uiPriority != 0;

        #endregion
    }
}
