/*
 * Holds the display settings of a business-entity field: label and header text, navigation link,
 * control type, style and validator text, icons, barcode settings and a view type. Most setters
 * call PropertyChange, and the BarcodeSettings child goes through SetValue instead. XmlSerializer
 * Specified partners keep ViewType and AlwaysShowHeader out of the XML while they hold their
 * starting values. GetLabelViewTypes is a static helper that builds the list of ViewType choices,
 * and that list depends on whether the field is boolean.
 */
using System.Xml.Serialization;
using Silver.Models.Actions;
using System.Collections.Generic;
using Silver.Models.ViewModels;
using Newtonsoft.Json;
using System.ComponentModel;
namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Label")]
    public class Label : BaseEditModel
    {
        #region Fields
        string basementDomain;
        string basementDomainIdentifier;
        string labelText;
        string controlType;
        string controlStyleAttribute;
        string controlStyleValidator;
        string headerText;
        /// <summary>
        /// The starting values "false" and "Default" are exactly the values that
        /// AlwaysShowHeaderSpecified and ViewTypeSpecified leave out of the XML.
        /// </summary>
        string alwaysShowHeader = "false";
        string viewType = "Default";
        MethodCallerAction alwaysShowHeaderMethod;
        BarcodeSettings barcodeSettings;
        string icon;
        string falseIcon;
        string trueIcon;
        string navigationUrl;
        #endregion
        #region Ctor
        /// <summary>
        /// Leaves every field at its initializer, so barcodeSettings, the icons and all text except
        /// alwaysShowHeader and viewType start null.
        /// </summary>
        public Label() { }
        #endregion
        #region Attributes
        /// <summary>
        /// Set through SetValue rather than PropertyChange. A null value writes no BarcodeSettings
        /// element.
        /// </summary>
        [XmlElement(ElementName = "BarcodeSettings")]
        public BarcodeSettings BarcodeSettings { get => barcodeSettings; set => SetValue(ref barcodeSettings, value); }
        /// <summary>
        /// Unlike the field on Input, this one starts null. The "OleDB" shown in the designer is
        /// not stored until it is set.
        /// </summary>
        [XmlAttribute(AttributeName = "basementDomain")]
        [DisplayName("REFERENCE BASEMENT")]
        [BindableListPropertyInDesignerGridView("OleDB")] // View type in desinger grid
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "viewType")]
        [DisplayName("VIEW TYPE")]
        // The view type per row to show data such as icons.
        [BindableListPropertyInDesignerGridView("Default", ListHelperType.LabelViewListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Type Specific Definition")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string ViewType
        {
            get => viewType;
            set
    {
                viewType = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// "Default" is omitted and "QRCode" is written. Null passes this check, but XmlSerializer
        /// still writes no attribute for a null string.
        /// </summary>
        [JsonIgnore]
        public bool ViewTypeSpecified => viewType != "Default";

        [XmlAttribute(AttributeName = "icon")]
        [Browsable(false)]
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "falseIcon")]
        [Browsable(false)]
        public string FalseIcon
        {
            get => falseIcon;
            set
            {
                falseIcon = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "trueIcon")]
        [Browsable(false)]
        public string TrueIcon
        {
            get => trueIcon;
            set
            {
                trueIcon = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        [DisplayName("REFERENCE BASEMENT")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        [BindableListPropertyInDesignerGridView("")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "labelText")]
        [DisplayName("LABEL")]

        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        public string LabelText
        {
            get => labelText;
            set
            {
                labelText = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "navigationUrl")]
        [DisplayName("NAVIGATION URL")]
        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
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
        /// Stored exactly as given. Unlike Input.ControlType, the text is not split on ':' or
        /// rebuilt on read.
        /// </summary>
        [XmlAttribute(AttributeName = "controlType")]
        [DisplayName("CONTROL TYPE")]
        [BindableListPropertyInDesignerGridView("TextBlock")]
        [GroupTabType(TabType.Display)]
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

        [XmlAttribute(AttributeName = "controlStyleAttribute")]
        [DisplayName("CONTROL ATTRIBUTE")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        [BindableListPropertyInDesignerGridView("")]
        public string ControlStyleAttribute
        {
            get => controlStyleAttribute;
            set
            {
                controlStyleAttribute = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "controlStyleValidator")]
        [DisplayName("CONTROL VALIDATOR")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        [BindableListPropertyInDesignerGridView("")]
        public string ControlStyleValidator
        {
            get => controlStyleValidator;
            set
            {
                controlStyleValidator = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "headerText")]
        [DisplayName("HEADER TEXT")]

        [BindableListPropertyInDesignerGridView("")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        public string HeaderText
        {
            get => headerText;
            set
            {
                headerText = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Compares case-sensitively against "false". Null and "false" are omitted, while "true"
        /// and "False" are both written.
        /// </summary>
        [JsonIgnore]
        public bool AlwaysShowHeaderSpecified => alwaysShowHeader != null && alwaysShowHeader != "false";

        [XmlAttribute(AttributeName = "alwaysShowHeader")]
        [DisplayName("ALWAYS SHOW HEADER")]
        [BindableListPropertyInDesignerGridView("false", ListHelperType.BooleanListHelper)]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
        public string AlwaysShowHeader
        {
            get => alwaysShowHeader;
            set
            {
                alwaysShowHeader = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Saved as a separate child element. Whether it is written does not depend on
        /// AlwaysShowHeaderSpecified.
        /// </summary>
        [XmlElement(ElementName = "AlwaysShowHeaderMethod")]
        [DisplayName("ALWAYS SHOW HEADER METHOD")]
        [GroupTabType(TabType.Display)]
        [Category("Display Columns")]
             public MethodCallerAction AlwaysShowHeaderMethod
        {
            get => alwaysShowHeaderMethod;
            set
            {
                alwaysShowHeaderMethod = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Builds a new list on every call, with Default first. For example, isBoolean true gives
        /// Default and IconAsBoolean, and false gives Default, QRCode and BarCode. "Default" is
        /// also the ViewType value that ViewTypeSpecified leaves out of the XML.
        /// </summary>
        public static List<SilverComboBoxModel> GetLabelViewTypes(bool isBoolean)
        {
            var items = new List<SilverComboBoxModel>
             {
                 new SilverComboBoxModel("Default", "Default", null, null)
             };
            if (isBoolean)
            {
                items.Add(new SilverComboBoxModel("Icon as Boolean", "IconAsBoolean", null, null));
            }
            else
            {
                items.Add(new SilverComboBoxModel("QR Code", "QRCode", null, null));
                items.Add(new SilverComboBoxModel("BarCode", "BarCode", null, null));
            }
            return items;
        } 

        #endregion
    }
}
