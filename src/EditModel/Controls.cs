using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace Silver.Models.EditModel;

/// <summary>
/// A label is mostly representing a text to a meaningfull end user, mostly added for the sake of describing and not used to collect
/// input/user information
/// </summary>
[XmlRoot(ElementName="Label")]
public class Label : BaseEditModel
{

    private string labelText;

    private string controlStyleAttribute;

    private string controlTypeOutput;

    private string controlType;

    private string lookupName ;

    /// <summary>
    /// Gets or sets the optional lookup name for the Silver LookUp label object
    /// </summary>
    [XmlAttribute(AttributeName="lookupName")]
    public string LookupName {
        get => lookupName; 
        // Every write goes through SetValue, the base-class helper used for change tracking;
        // assigning the field directly would leave the edit unnoticed.
        set => SetValue(ref lookupName, value);
    }


    /// <summary>
    /// Gets or sets the default label Text
    /// </summary>
    [XmlAttribute(AttributeName="labelText")]
    public string LabelText {
        get => labelText; 
        set => SetValue(ref labelText , value);
    }

    /// <summary>
    /// Gets or sets the type of the silver label control that will be used for output.
    /// The Base types (Label, LookUpLabel) are available out of the box, custom types can be added by generating an inherited
    /// assembly from: CSSilver.Assemblies.Controls 
    /// </summary>
    [XmlIgnore]
    public string ControlType {
        get => controlType; 
        set => SetValue(ref controlType , value);
    }

    /// <summary>
    /// Gets a value indicating whether the control type differs from the plain "Label" type.
    /// </summary>
    [JsonIgnore]
    public bool ControlTypeSpecified => controlType != "Label";

    /// <summary>
    /// Since the Lookup name appended in the same xml attribute, we need to get rid of it while saving and read it again while load
    /// </summary>
    [XmlAttribute(AttributeName = "controlType")]
    public string ControlTypeOutput {
        // Lookup labels store the lookup name in the same controlType attribute as
        // "type:lookupName". For example, ControlType "CSSilverLookUpLabel" with LookupName
        // "Countries" writes "CSSilverLookUpLabel:Countries".
        get {
            if (controlType != null && controlType.StartsWith("CSSilverLookUpLabel"))
            {
                // A null lookupName still writes the trailing colon, giving
                // "CSSilverLookUpLabel:".
                return $"{controlType}:{lookupName}"; 
            }
            return controlType;

        }
        set {
            // The raw attribute text is kept in controlTypeOutput, but the getter never reads it
            // back; the getter always rebuilds the value from controlType and lookupName.
            SetValue(ref controlTypeOutput , value);
            if (!string.IsNullOrEmpty(controlTypeOutput) &&  controlTypeOutput.Contains(":"))
            {
                // Only the first two segments are used, so "A:B:C" yields controlType "A" and
                // lookupName "B", and "C" is dropped.
                var split = controlTypeOutput.Split(":"); 

                if (split.Length >1)
                {
                    // This writes the backing fields directly, not through the property setters,
                    // so change tracking here relies on the MarkChanged call below.
                    controlType = split[0]; 

                    // For a type other than a lookup label, the part after the colon is dropped
                    // and lookupName is left as it was.
                    if (controlTypeOutput.StartsWith("CSSilverLookUpLabel"))
                    {
                        lookupName = split[1];
                    }
                }
            }
            else
            {
                // A value without a colon, including null or an empty string, replaces controlType
                // unchanged.
                controlType = controlTypeOutput;
            }

            MarkChanged();
        }
    }

    /// <summary>
    /// Gets or sets the optional element style. Custom styles are added by using nodes inside the silver style: &lt;Style Name="Bla"&gt;--your styles here--&lt;/Style&gt; 
    /// </summary>
    [XmlAttribute(AttributeName = "controlStyleAttribute")]
    public string ControlStyleAttribute {
        get => controlStyleAttribute; 
        set => SetValue(ref controlStyleAttribute , value);
    }

    public Label()
    {
    }
    /// <summary>
    /// These are the choices offered for ControlType. The lookup prefix tested above is
    /// "CSSilverLookUpLabel", not the "LookUpLabel" listed here.
    /// </summary>
    public static string[] ListOfControlTypes = new string[]{"Label", "LookUpLabel"};
}


/// <summary>
/// An input is used by the end user to provide information.
/// for more control the XML tag attribute: controlType could hold the value of a custom input control
///  these custom OutPut controls could be accuired by generating an inherited Assembly from: CSSilver.Assemblies.Controls.
/// </summary>
[XmlRoot(ElementName="Input")]
public class Input : BaseEditModel {

    private bool readOnly ; 

    private int maxLength ;

    private bool textBoxMultiLine ;

    /// <summary>
    /// These initial values are the defaults used when the XML omits the attributes: thumbnail
    /// quality 70, maxWidth and maxHeight 150, and maxFileSize 150.
    /// </summary>
    private int quality  = 70;

    private int maxWidth = 150 ;

    private int maxHeight = 150;

    private int maxFileSize  = 150 ; 

    private int textBoxRows;

    private bool showTimestamp; 

    private bool textBoxPassword ;

    private string allowedFileExtensions ;

    /// <summary>
    /// AutoCompelete defaults to true, and only a false value gets written (see
    /// AutoCompeleteSpecified).
    /// </summary>
    private bool autoCompelete  = true ;

    private string controlTypeOutput ;

    private string controlType ;

    private string controllerName ;

    private string lookupName ;

    private bool allowCustom;

    private bool showPreview;

    private bool allowDownload;

    private bool inlinePreview;
    
    private  ObservableCollection<string> richTextEditorTools =  new ObservableCollection<string>();

    public Input()
    {
        // The assignment goes through the setter so that the CollectionChanged handler is attached
        // to the list that is actually in use.
        RichTextEditorTools = new ObservableCollection<string>(); 
    }
    [XmlAttribute(AttributeName = "thumbnailQuality")]
    public int Quality {
        get => quality; 
        set => SetValue(ref quality, value);
    }

    [XmlAttribute(AttributeName = "maxWidth")]
    public int MaxWidth {
        get => maxWidth; 
        set => SetValue(ref maxWidth, value);
    }
    [XmlAttribute(AttributeName = "maxHeight")]
    public int MaxHeight {
        get => maxHeight; 
        set => SetValue(ref maxHeight, value);
    }

    [XmlAttribute(AttributeName = "maxFileSize")]
    public int MaxFileSize {
        get => maxFileSize; 
        set => SetValue(ref maxFileSize, value);
    }

    /// <summary>
    /// maxFileSize is written only when it differs from its default of 150, so a value of 150 is
    /// omitted and comes back as 150 when loaded.
    /// </summary>
    [JsonIgnore]
    public bool MaxFileSizeSpecified => maxFileSize != 150;

    /// <summary>
    /// The thumbnail size and quality attributes are written only for the "Thumbnail" control type,
    /// whatever their values are.
    /// </summary>
    [JsonIgnore]
    public bool MaxHeightSpecified => controlType == "Thumbnail" ; 

    [JsonIgnore]
    public bool MaxWidthSpecified => controlType == "Thumbnail" ; 

    [JsonIgnore]
    public bool QualitySpecified => controlType == "Thumbnail" ; 

    [XmlAttribute(AttributeName = "textBoxRows")]
    public int TextBoxRows {
        get => textBoxRows;
        set => SetValue(ref textBoxRows , value);
    }
    [JsonIgnore]
    public bool TextBoxRowsSpecified => textBoxRows !=0;

    [XmlAttribute(AttributeName = "allowedFileExtensions")]
    public string AllowedFileExtensions {
        get => allowedFileExtensions ; 
        set => SetValue(ref allowedFileExtensions , value);
    }

    [XmlAttribute(AttributeName = "allowDownload")]
    public bool AllowDownload {
        get => allowDownload;
        set => SetValue(ref allowDownload , value );
    }


    [XmlAttribute(AttributeName = "showPreview")]
    public bool ShowPreview {
        get => showPreview; 
        set => SetValue(ref showPreview, value);
    }

    [XmlAttribute(AttributeName = "inlinePreview")]
    public bool InlinePreview {
        get => inlinePreview;
        set => SetValue(ref inlinePreview, value); 
    }


    [XmlElement(ElementName="RichTextEditorToolBarItem")]
    public ObservableCollection<string> RichTextEditorTools {
        get => richTextEditorTools;
        set {
            // The handler is detached from the old collection before the new one is taken, so a
            // replaced list stops marking this object as changed. A null value becomes an empty
            // collection.
            if (richTextEditorTools != null) richTextEditorTools.CollectionChanged -= RichTextEditorTools_CollectionChanged;
            richTextEditorTools = value ?? new ObservableCollection<string>();
            richTextEditorTools.CollectionChanged += RichTextEditorTools_CollectionChanged;
            MarkChanged();
        }
    }

    private void RichTextEditorTools_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        MarkChanged();
    }



    /// <summary>
    /// An empty tool list writes no RichTextEditorToolBarItem elements.
    /// </summary>
    [JsonIgnore]
    public bool RichTextEditorToolsSpecified => richTextEditorTools != null && richTextEditorTools.Count > 0; 


    [XmlAttribute(AttributeName = "readOnly")]
    public bool ReadOnly {
        get => readOnly; 
        set => SetValue(ref readOnly, value);
    }
    [JsonIgnore]
    public bool ReadOnlySpecified => readOnly;


    /// <summary>
    /// Gets or sets the max  text length that is allowed to be entered
    /// This property is saved in the XMl as an attribute. 
    /// </summary>
    [XmlAttribute(AttributeName="maxLength")]
    public int MaxLength {
        get => maxLength; 
        set
        {
            SetValue(ref maxLength, value); 
            // Besides the change notification, this asks for revalidation, presumably of members
            // that depend on MaxLength.
            NotifyRevalidate("MaxLength");
        }
    }

    /// <summary>
    /// Zero means unset, and in that case no maxLength attribute is written.
    /// </summary>
    [JsonIgnore]
    public bool MaxLengthSpecified => maxLength != 0; 

    [XmlAttribute(AttributeName="AllowCustom")]
    public bool AllowCustom {
        get => allowCustom;
        set => SetValue(ref allowCustom , value); 
    }
    [JsonIgnore]
    public bool AllowCustomSpecified => allowCustom;


    /// <summary>
    /// Gets or sets the value indicating whether the input controls will request auto completion Hints
    /// since all properties are by default "true" in the Assembly we dont want to show it that way.
    /// </summary>
    [XmlAttribute(AttributeName="AutoCompelete")]
    public bool AutoCompelete {
        get => autoCompelete; 
        set => SetValue(ref autoCompelete, value);
    }
    [JsonIgnore]
    public bool AutoCompeleteSpecified => !autoCompelete;

    /// <summary>
    /// Gets or sets the type of the silver input to use. Custom inputs are available by generating an inherited Assembly from: CSSilver.Assemblies.Controls 
    /// </summary>
    [XmlAttribute(AttributeName="controlType")]
    public string ControlTypeOutput	{
        // Any type starting with "CSS" carries a suffix after a colon. The controller input uses
        // controllerName, and every other type uses lookupName. For example, "CSSilverCombobox"
        // with LookupName "Cities" writes "CSSilverCombobox:Cities".
        get {
            if (controlType != null && controlType.StartsWith("CSS"))
            {
                if (controlType == "CSSilverControllerInput")
                {
                    return $"{controlType}:{controllerName}"; 
                }
                return $"{controlType}:{lookupName}"; 

            }
            return controlType;
        }
        set {
            SetValue(ref controlTypeOutput , value);
            if (!string.IsNullOrEmpty(controlTypeOutput) &&  controlTypeOutput.Contains(":"))
            {
                var split = controlTypeOutput.Split(":"); 

                if (split.Length >1)
                {
                    controlType = split[0]; 
                    // The prefix decides which field receives split[1]. Only segments 0 and 1 are
                    // used.
                    if (controlTypeOutput.StartsWith("CSSilverControllerInput")){
                        controllerName = split[1];
                    }
                    else {
                        lookupName = split[1]; 
                    }

                }
            }
            else
            {
                controlType = controlTypeOutput;
            }
            MarkChanged();
        }
    }
    /// <summary>
    /// This compares the rebuilt getter value, so a type changed through ControlType is written.
    /// </summary>
    [JsonIgnore]
    public bool ControlTypeOutputSpecified => ControlTypeOutput != "TextBox";
        

    [JsonIgnore]
    [XmlIgnore]
    public string ControlType {
        // ControlType returns "" instead of null. The TextBox entry in GetInputControlTypeList
        // also uses the key "".
        get => controlType ?? ""; 
        set => SetValue(ref controlType , value);
    }

    [JsonIgnore]
    [XmlIgnore]
    public string ControllerName {
        get => controllerName; 
        set => SetValue(ref controllerName , value);
    }


    [JsonIgnore]
    [XmlIgnore]
    public string LookupName {
        get => lookupName; 
        set => SetValue(ref lookupName , value);
    }


    /// <summary>
    /// Always false, so XmlSerializer never writes a DataStorage member.
    /// </summary>
    [JsonIgnore]
    public bool DataStorageSpecified => false;


    /// <summary>
    /// Gets or sets a value indicating whether the input is a multi line  text-area. 
    /// This property is saved in the XMl as an attribute. 
    /// </summary>
    [XmlAttribute(AttributeName="textBoxMultiLine")]
    public bool TextBoxMultiLine {
        get => textBoxMultiLine; 
        set => SetValue(ref textBoxMultiLine, value);
    }

    [JsonIgnore]
    public bool TextBoxMultiLineSpecified => textBoxMultiLine;


    [XmlAttribute(AttributeName = "showTimestamp")]
    public bool ShowTimestamp {
        get => showTimestamp; 
        set => SetValue(ref showTimestamp, value);
    }
    /// <summary>
    /// showTimestamp is written only when textBoxMultiLine is true, regardless of its own value.
    /// </summary>
    [JsonIgnore]
    public bool ShowTimestampSpecified => textBoxMultiLine;


    /// <summary>
    /// Gets or sets a value indicating whether the input is a text-area that hide the characters entered. 
    /// </summary>
    [XmlAttribute(AttributeName="textBoxPassword")]
    public bool TextBoxPassword {
        get => textBoxPassword; 
        set => SetValue(ref textBoxPassword, value);
    }
    [JsonIgnore]
    public bool TextBoxPasswordSpecified => textBoxPassword;




    /// <summary>
    /// Gets a dictinary of control types that could be used in InputBoxes
    /// </summary>
    public  static Dictionary<string , string> GetInputControlTypeList(string dataType = "")
    {
        var input = new Dictionary<string, string>();
        
        // The comparison uses ToLower, which depends on the current culture.
        if (dataType.ToLower() == "oledbimage")
        {
            input.Add("Thumbnail" , "Thumbnail");
        }
        else{
            input.Add("", "TextBox");
            input.Add("SilverFileUploader" , "File Uploader");
            input.Add("SilverHtmlBox" , "Rich Text Editor");
            input.Add("CSSilverControllerInput" , "BusinessController Browser");
            input.Add("CSSilverBrowserInput" , "LookUp: Browser");
            input.Add("CSSilverDropDownList" , "LookUp: DropDown List");
            input.Add("CSSilverCombobox" , "LookUp: Combobox");
            input.Add("CSSilverPanelInput" , "LookUp: PanelInput");
        }
        


        return input; 
        
    }

}
