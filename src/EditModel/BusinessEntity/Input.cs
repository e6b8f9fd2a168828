/*
 * Holds the edit-form settings of one business-entity field as a model that can be saved as XML
 * and JSON. Every setter in the file stores its value and then calls the inherited PropertyChange.
 * The XmlAttribute and XmlElement attributes fix the persisted names, and the other attributes
 * describe how the designer grid and the property grid present each value. Several properties have
 * a read-only partner named with a Specified suffix. XmlSerializer uses that partner to decide
 * whether to write the value, so most flags reach the XML only when they differ from their
 * starting value, and JsonIgnore keeps the partners out of JSON. ControlType is the one derived
 * member: a write splits the combined "type:control" text into TypeInput and ControlInput, and
 * every read builds it again from those two halves.
 */
using Silver.Models.Actions;
using System.Xml.Serialization;
using System.ComponentModel;
using Newtonsoft.Json;
namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Input")]
    public class Input : BaseEditModel
    {
        #region Fields

        /// <summary>
        /// Starts as "OleDB", the same text the designer grid lists for BasementDomain.
        /// BasementDomain has no Specified partner, so a new instance always writes
        /// basementDomain="OleDB" to XML.
        /// </summary>
        private string basementDomain = "OleDB";
        string basementDomainIdentifier;
        string controlType;
        string controlStyleAttribute;
        int maxLength;
        bool addNewMode;
        string addLinkMode;
        bool textBoxMultiLine;
        string showTimestamp;
        string textBoxColumns;
        string textBoxRows;
        string entryHelper;
        string clearDefault;
        string recalculationTriggerProperty;
        string recalculationFunction;
        string allowedFileExtensions;
        string saveEncoded;
        string useEncryption;
        double? minValue;
        double? maxValue;
        /// <summary>
        /// Kept as text, not bool. ReadOnlySpecified writes the attribute only for the exact string
        /// "true", so "false", null or "True" are all left out of the XML.
        /// </summary>
        string readOnly = "false";
        /// <summary>
        /// These four flags start true. Their Specified partners write them only when they are
        /// false, so a missing attribute reads back as true.
        /// </summary>
        bool showOnAddNew = true;
        bool showOnUpdate = true;
        bool showOnAddLink = true;
        bool editableOnUpdate = true;
        /// <summary>
        /// These two fields are the halves of ControlType. Their properties carry XmlIgnore, so in
        /// XML they exist only inside the combined controlType attribute.
        /// </summary>
        string controlInput;
        string typeInput;
        /// <summary>
        /// steps starts at 1 and precisionValue at 2. StepsSpecified and PrecisionValueSpecified
        /// compare against exactly these numbers, so changing a default here also means changing
        /// the matching check.
        /// </summary>
        double steps = 1;
        bool showSpinners = false;
        int precisionValue = 2;
        bool isCurrency;
        string currency;
        /// <summary>
        /// The MethodCallerAction values are saved as child elements, not attributes, and have no
        /// Specified partner. XmlSerializer simply omits them while they are null.
        /// </summary>
        MethodCallerAction readOnlyMethod;
        MethodCallerAction recalculationFunctionMethod;
        #endregion
        #region Attributes
        [XmlAttribute(AttributeName = "showOnAddNew")]
        [DisplayName("INSERT")]
        [BindableListPropertyInDesignerGridView("true", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ShowOnAddNew)]
        public bool ShowOnAddNew
        {
            get => showOnAddNew;
            set
            {
                showOnAddNew = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// XmlSerializer writes showOnAddNew only while this returns true, which happens when the
        /// flag is false. For example, true is omitted, false is written as showOnAddNew="false",
        /// and an omitted attribute deserializes back to the field default of true.
        /// </summary>
        [JsonIgnore]
        public bool ShowOnAddNewSpecified => !showOnAddNew;

        [XmlAttribute(AttributeName = "showOnUpdate")]
        [DisplayName("EDIT")]
        [BindableListPropertyInDesignerGridView("true", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ShowOnUpdate)]
        public bool ShowOnUpdate
        {
            get => showOnUpdate;
            set
            {
                showOnUpdate = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Same rule as ShowOnAddNewSpecified: this attribute only ever appears as
        /// showOnUpdate="false".
        /// </summary>
        [JsonIgnore]
        public bool ShowOnUpdateSpecified => !showOnUpdate;

        [XmlAttribute(AttributeName = "readOnly")]
        [DisplayName("READ ONLY")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ReadOnly)]
        public string ReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The comparison is exact and case-sensitive. readOnly "false" (the default) gives false
        /// and the attribute is omitted, "true" is written, and "True" is omitted.
        /// </summary>
        [JsonIgnore]
        public bool ReadOnlySpecified => readOnly == "true";

        /// <summary>
        /// Saved as a ReadOnlyMethod child element next to the readOnly attribute. Nothing in this
        /// class reads one to set the other; the two are stored independently.
        /// </summary>
        [XmlElement(ElementName = "ReadOnlyMethod")]
        [DisplayName("READ ONLY METHOD")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [IgnoreBindingInDesigner]
        public MethodCallerAction ReadOnlyMethod
        {
            get => readOnlyMethod;
            set
            {
                readOnlyMethod = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "editableOnUpdate")]
        [DisplayName("EDIT")]
        [BindableListPropertyInDesignerGridView("true", ListHelperType.BooleanListHelper)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.EditableOnUpdate)]
        public bool EditableOnUpdate
        {
            get => editableOnUpdate;
            set
            {
                editableOnUpdate = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Written only when editableOnUpdate is false, so a missing editableOnUpdate attribute
        /// reads back as true.
        /// </summary>
        [JsonIgnore]
        public bool EditableOnUpdateSpecified => !editableOnUpdate;

        [XmlAttribute(AttributeName = "basementDomain")]
        [DisplayName("REFERENCE BASEMENT")]
        [BindableListPropertyInDesignerGridView("OleDB")]
        [GroupTabType(TabType.Display)]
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
        /// <summary>
        /// Starts null. XmlSerializer writes no attribute for a null string, so it appears in XML
        /// only after it is set.
        /// </summary>
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        [DisplayName("REFERENCE BASEMENT IDENTIFIER")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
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
        // The type of control to be used when displaying this field
        [XmlAttribute(AttributeName = "controlType")]
        [DisplayName("CONTROL TYPE")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [BindableListPropertyInDesignerGridView("TextBlock:TextBox")]
        [TypeConverter(typeof(ControlTypeConverter))]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        public string ControlType
        {
            // Rebuilt on every read. With TypeInput "TextBlock" and ControlInput "TextBox" it
            // returns "TextBlock:TextBox". If either half is null, the getter returns null and
            // also overwrites the stored controlType with null.
            get
            {
                if (typeInput != null && controlInput != null)
                {
                    controlType = typeInput + ":" + controlInput;
                }
                else
                {
                    controlType = null;
                }
                return controlType;
            }
            set
            {
                // The raw value is stored, but only text containing ':' updates the halves.
                // Setting "TextBox" or null leaves TypeInput and ControlInput unchanged, and the
                // next read returns the combination built from them, not the value just set.
                controlType = value;                
                if(value != null &&  value.Contains(':'))
                {
                    // Only the first two pieces are kept. "A:B:C" sets TypeInput "A" and
                    // ControlInput "B", so a later read returns "A:B".
                    var parts = value.Split(':');
                    typeInput = parts[0];
                    controlInput = parts[1];
                }
                PropertyChange();
            }
        }
        /// <summary>
        /// Setting either half directly changes what ControlType returns on its next read. The
        /// halves are the only state ControlType keeps between reads.
        /// </summary>
        [XmlIgnore]
        public string ControlInput
        {
            get => controlInput;
            set
            {
                controlInput = value;
                PropertyChange();
            }
        }
        [XmlIgnore]
        public string TypeInput
        {
            get => typeInput;
            set
            {
                typeInput = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "controlStyleAttribute")]
        [DisplayName("CONTROL ATTRIBUTE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [IgnoreBindingInDesigner]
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
        /// Stored as an int here; the same setting on Property is a string.
        /// </summary>
        [XmlAttribute(AttributeName = "maxLength")]
        [DisplayName("LENGTH")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.MaxLength)]
        public int MaxLength
        {
            get => maxLength;
            set
            {
                maxLength = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Zero counts as unset. maxLength 0 is omitted, and 50 is written as maxLength="50".
        /// </summary>
        [JsonIgnore]
        public bool MaxLengthSpecified => maxLength != 0;

        [XmlAttribute(AttributeName = "addNewMode")]
        [DisplayName("ADD NEW MODE")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.AddNewMode)]
        public bool AddNewMode
        {
            get => addNewMode;
            set
            {
                addNewMode = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Written only when true. Omitting false is safe because false is the field's starting
        /// value.
        /// </summary>
        [JsonIgnore]
        public bool AddNewModeSpecified => addNewMode;

        [XmlAttribute(AttributeName = "showOnAddLink")]
        [DisplayName("ADD LINK")]
        [BindableListPropertyInDesignerGridView("true", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ShowOnAddLink)]
        public bool ShowOnAddLink
        {
            get => showOnAddLink;
            set
            {
                showOnAddLink = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Written only as showOnAddLink="false", the one value that differs from the field default
        /// of true.
        /// </summary>
        [JsonIgnore]
        public bool ShowOnAddLinkSpecified => !showOnAddLink;

        /// <summary>
        /// Has no Specified partner. A null value is simply not written, and any other text is
        /// stored as given, with no check against the designer's list.
        /// </summary>
        [XmlAttribute(AttributeName = "addLinkMode")]
        [DisplayName("ADD LINK MODE")]
        [BindableListPropertyInDesignerGridView("RunActionDialog:PopupCRUDWindow:...")]
        [Category("Type Specific Definition")]
        [GroupTabType(TabType.Display)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.AddLinkMode)]
        [TypeConverter(typeof(AddLinkModesListConverter))]
        public string AddLinkMode
        {
            get => addLinkMode;
            set
            {
                addLinkMode = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "textBoxMultiLine")]
        [DisplayName("TEXT BOX MULTILINE")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.TextBoxMultiLine)]
        public bool TextBoxMultiLine
        {
            get => textBoxMultiLine;
            set
            {
                textBoxMultiLine = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Written only when true, the same pattern as AddNewModeSpecified.
        /// </summary>
        [JsonIgnore]
        public bool TextBoxMultiLineSpecified => textBoxMultiLine;

        [XmlAttribute(AttributeName = "showTimestamp")]
        [DisplayName("SHOW TIMESTAMP")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ShowTimestamp)]
        public string ShowTimestamp
        {
            get => showTimestamp;
            set
            {
                showTimestamp = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Kept as text even though the designer offers the numeric choices 8 through 1024. No
        /// conversion or range check happens here.
        /// </summary>
        [XmlAttribute(AttributeName = "textBoxColumns")]
        [DisplayName("TEXT BOX COLUMNS")]
        [BindableListPropertyInDesignerGridView("8:16:32:64:128:256:512:1024")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.TextBoxColumns)]
        public string TextBoxColumns
        {
            get => textBoxColumns;
            set
            {
                textBoxColumns = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Also text, with "3" as the designer's listed value. The field itself starts null, so
        /// nothing is written until it is set.
        /// </summary>
        [XmlAttribute(AttributeName = "textBoxRows")]
        [DisplayName("TEXT BOX ROWS")]
        [BindableListPropertyInDesignerGridView("3")]
        [Category("Type Specific Definition")]
        [GroupTabType(TabType.Display)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.TextBoxRows)]
        public string TextBoxRows
        {
            get => textBoxRows;
            set
            {
                textBoxRows = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "entryHelper")]
        [DisplayName("FORMAT")]
        [BindableListPropertyInDesignerGridView("")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.EntryHelper)]
        public string EntryHelper
        {
            get => entryHelper;
            set
            {
                entryHelper = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A string holding a boolean-style value, with no Specified partner. Null is omitted, and
        /// any text, including "false", is written as it is.
        /// </summary>
        [XmlAttribute(AttributeName = "clearDefault")]
        [DisplayName("CLEAR DEFAULT")]
        [BindableListPropertyInDesignerGridView("true", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ClearDefault)]
        public string ClearDefault
        {
            get => clearDefault;
            set
            {
                clearDefault = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// RecalculationTriggerProperty, RecalculationFunction and RecalculationFunctionMethod are
        /// three separate values. No setter here reads or changes the others.
        /// </summary>
        [XmlAttribute(AttributeName = "recalculationTriggerProperty")]
        [DisplayName("RECALC TRIGGER PROPERTY")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.RecalculationTriggerProperty)]
        public string RecalculationTriggerProperty
        {
            get => recalculationTriggerProperty;
            set
            {
                recalculationTriggerProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "recalculationFunction")]
        [DisplayName("RECALT FUNCTION")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.RecalculationFunction)]
        public string RecalculationFunction
        {
            get => recalculationFunction;
            set
            {
                recalculationFunction = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The element form of the recalculation setting. It is kept out of designer binding and
        /// editor listings, and is written whenever it is non-null.
        /// </summary>
        [XmlElement(ElementName = "RecalculationFunctionMethod")]
        [DisplayName("RECALT FUNCTION")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [IgnoreBindingInDesigner]
        public MethodCallerAction RecalculationFunctionMethod
        {
            get => recalculationFunctionMethod;
            set
            {
                recalculationFunctionMethod = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Held as one string. Nothing here splits or validates the extension list.
        /// </summary>
        [XmlAttribute(AttributeName = "allowedFileExtensions")]
        [DisplayName("ALLOWED FILE EXTENSIONS")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.AllowedFileExtensions)]
        public string AllowedFileExtensions
        {
            get => allowedFileExtensions;
            set
            {
                allowedFileExtensions = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// SaveEncoded and UseEncryption are stored only as flag text. This class performs no
        /// encoding or encryption itself.
        /// </summary>
        [XmlAttribute(AttributeName = "saveEncoded")]
        [DisplayName("SAVE ENCODED")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.SaveEncoded)]
        public string SaveEncoded
        {
            get => saveEncoded;
            set
            {
                saveEncoded = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "useEncryption")]
        [DisplayName("USE ENCRYPTION")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.UseEncryption)]
        public string UseEncryption
        {
            get => useEncryption;
            set
            {
                useEncryption = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A nullable double is saved as a child element because XmlSerializer does not accept
        /// Nullable&lt;T&gt; members as attributes.
        /// </summary>
        [XmlElement(ElementName = "minValue", IsNullable = true)]
        [DisplayName("MIN OR LOWER VALUE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.MinValue)]
        public double? MinValue
        {
            get => minValue;
            set
            {
                minValue = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// When there is no value, the element is left out entirely rather than written as a nil
        /// element, even though IsNullable is set.
        /// </summary>
        [JsonIgnore]
        public bool MinValueSpecified => minValue.HasValue;

        [XmlElement(ElementName = "maxValue", IsNullable = true)]
        [DisplayName("MAX OR UPPER VALUE")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.MaxValue)]
        public double? MaxValue
        {
            get => maxValue;
            set
            {
                maxValue = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Same rule as MinValueSpecified. MinValue and MaxValue are stored independently of each
        /// other.
        /// </summary>
        [JsonIgnore]
        public bool MaxValueSpecified => maxValue.HasValue;

        [XmlAttribute(AttributeName = "precisionValue")]
        [DisplayName("PRECISION VALUE")]
        [BindableListPropertyInDesignerGridView("2")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.PrecisionValue)]
        public int PrecisionValue
        {
            get => precisionValue;
            set
            {
                precisionValue = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Matches the field default of 2. Precision 2 is omitted, and 4 is written as
        /// precisionValue="4".
        /// </summary>
        [JsonIgnore]
        public bool PrecisionValueSpecified => precisionValue != 2;
        
        [XmlAttribute(AttributeName = "steps")]
        [DisplayName("STEPS")]
        [BindableListPropertyInDesignerGridView("1")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.Steps)]
        public double Steps
        {
            get => steps;
            set
            {
                steps = value;
                PropertyChange();
            }
        }
        
        /// <summary>
        /// Has no Specified partner, so showSpinners is written even when it is false.
        /// </summary>
        [XmlAttribute(AttributeName = "showSpinners")]
        [DisplayName("SHOW SPINNERS")]
        [BindableListPropertyInDesignerGridView("false")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.ShowSpinners)]
        public bool ShowSpinners
        {
            get => showSpinners;
            set
            {
                showSpinners = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// XmlSerializer pairs this with Steps by its name, even though it sits after ShowSpinners.
        /// Steps 1 is omitted, and 0.5 is written as steps="0.5".
        /// </summary>
        [JsonIgnore]
        public bool StepsSpecified => steps != 1;

        [XmlAttribute(AttributeName = "isCurrency")]
        [BindableListPropertyInDesignerGridView("false")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.IsCurrency)]
        public bool IsCurrency
        {
            get => isCurrency;
            set
            {
                isCurrency = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Written only when true; false is the field default.
        /// </summary>
        [JsonIgnore]
        public bool IsCurrencySpecified => isCurrency;

        /// <summary>
        /// The field starts null. "USD" appears only in the designer attribute, so a new instance
        /// has no currency until one is set.
        /// </summary>
        [XmlAttribute(AttributeName = "currency")]
        [BindableListPropertyInDesignerGridView("USD")]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [IgnoreBindingInDesigner]
        [DataDrivenConstant(Silver.Constants.DataDrivenConstants.Currency)]
        public string Currency
        {
            get => currency;
            set
            {
                currency = value;
                PropertyChange();
            }
        }
        #endregion
    }
}
