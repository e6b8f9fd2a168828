using System.ComponentModel;

namespace Silver.Models.Actions;

/// <summary>
/// Kinds of input field; ActionCompactInputType mirrors these names with fixed numbers, so keep the
/// two in step.
/// </summary>
public enum InputActionTypes
{
    Label,
    Text,
    Email,
    MaskedText,
    Password,
    Integer,
    Decimal,
    DateTime,
    Checkbox,
    Switch,
    File,
    RadioButton,
    Tags,
    Dropdown,
    Combobox,
    RichText,
    ColorPicker,
    ColorPickerTextBox,
    IconPicker,
    IconPickerTextBox
}

public enum ExportType
{
    String,
    Pdf,
    Excel
}

public enum XsltOutputFormat
{
    Xml,
    Json,
    Csv,
    Html
}

/// <summary>
/// How a load step picks files: one file, several files or a whole directory.
/// </summary>
public enum LoadingFileTypes
{ 
    SingleFile,
    MultipleFiles,
    Directory
}

/// <summary>
/// What a loop iterates over.
/// </summary>
public enum LoopTypes
{
    BusinessEntity,
    DataRow,
    File,
    Json,
    Xml,
    Text,
    Number
}

/*
 * All enum types used for assigning methods to variable
 */
public enum BooleanInputType
{
    Constant,
    Compare
}

/// <summary>
/// The trailing comma is valid C# and adds no member.
/// </summary>
public enum ConvertorInputType
{
    Variable,
    File,
}

/// <summary>
/// Decompress is a conversion target here even though it unpacks rather than produces a file type.
/// </summary>
public enum ConvertorOutputType
{
    Image,
    Pdf,
    Xlsx,
    Xls,
    Compressed,
    Decompress,
}

public enum ConvertorImageType
{
    Png,
    Jpg,
    Bmp,
    Gif
}

public enum ConvertorOrientation
{
    Portrait, Landscape
}

public enum WebServiceMethods
{
    Get,
    Post,
    Put,
    Patch,
    Delete
}

public enum SetNumberVariableOperationsTypes
{
    RoundUp,
    RoundDown,
    Decimal
}

public enum SetListVariableOperator
{
    Insert,
    Update,
    Remove
}

public enum SetListVariableTypes
{
    Text,
    Number
}

public enum SetTextVariableOperationsTypes
{
    Replace,
    ToLower,
    ToUpper,
    Trim,
    TrimStart,
    TrimEnd
}

public enum SetDateTimeInputType
{
    IncomingVariable,
    DateTimePicker,
    Now
}

public enum SetDateTimeVariableOperationType
{
    AddSecond,
    AddMinute,
    AddHour,
    AddDay,
    AddMonth,
    AddYear,
    Date,
    Hour,
    Day,
    Week,
    Month,
    Year
}

public enum InputSourceType
{
    Custom,
    IncomingVariable
}

/// <summary>
/// Declaration order fixes the underlying values, so reordering changes stored numbers.
/// </summary>
public enum ActionVariableAccessType
{
    /// <summary>
    /// These variables are available only in the local scope of action
    /// </summary>
    Local,

    /// <summary>
    /// These local variables are available only for children of the loop (while loop and loop action)
    /// </summary>
    Index,

    /// <summary>
    /// These variables are available for child methods (all child methods can access
    /// </summary>
    Parameter,

    /// <summary>
    /// These variables are available for all child actions
    /// </summary>
    Cascaded
}

/// <summary>
/// Members have implicit values by position; inserting in the middle shifts every later value.
/// </summary>
public enum ActionVariableTypes
{
    Text,
    TextArray,
    Number,
    NumberArray,

    /// <summary>
    /// Data is a variable that could be an array or list of objects
    /// </summary>
    Data,

    /// <summary>
    /// Only one file
    /// </summary>
    File,

    /// <summary>
    /// Only one image file
    /// </summary>
    OledbImage,

    /// <summary>
    /// Multiple files
    /// </summary>
    FileCollection,

    DataRow,
    DataTable,
    Json,
    JsonArray,
    Xml,
    XmlArray,
    Boolean,
    DateTime,
    Html,
    Csv,
    Excel,
    Word,
    BusinessEntity,
    BusinessEntityList,
    BusinessEntityProperty
}

public enum BackgroundWorkerRecurrentTypes
{
    Minute,
    Hour,
    Day,
    Week,
    Month,
    Year
}

public enum BackgroundWorkerType
{
    Recurrent,
    OnAppStart,
    OnUserLogin,
    OnUserLogout
}

public enum CachingType
{
    User,
    Global
}

public enum DebugSourceModes
{
    Manual,
    Source
}

/// <summary>
/// Choices a user can take when execution pauses at a breakpoint.
/// </summary>
public enum BreakpointResult
{
    Continue,
    Stop,
    NextStep,
    StepInto,
    StepOut,
    NextAction
}

/// <summary>
/// Points around an action where execution can pause, from before the action to after it.
/// </summary>
public enum BreakpointPosition
{
    PreAction,
    PreSetup,
    PostSetup,
    PostAction
}

/// <summary>
/// Stages of a run at which a log entry can be written.
/// </summary>
public enum ActionLogPoint
{
    Run,
    Running,
    Started,
    PreRun,
    Cast,
    SetVariable,
    MapIncomingVariables,
    MapLocalVariables,
    MappedLocalVariables,
        
    /// <summary>
    /// Incomming
    /// </summary>
    MappedIncomingVariables
}

public enum EventActionType
{
    OnCreateEntity,
    OnGetEntity,
    OnUpdateEntity,
    OnDeleteEntity,
    OnSubControllerLoad,
    OnSubControllerUpdate,
    OnSubControllerDelete,
    OnUserLogin
}

/// <summary>
/// Whether an action runs once inline, as one task or as several tasks.
/// </summary>
public enum ActionRunType
{
    Single,
    SingleTask,
    MultiTask
}

/// <summary>
/// Request body formats; the MimeType attribute holds the header value sent for each.
/// </summary>
public enum RequestContentType
{
    /// <summary>
    /// JSON-formatted data (most common for REST APIs).
    /// </summary>
    [MimeType("application/json")]
    [Description("JSON-formatted data (most common for REST APIs).")]
    ApplicationJson,

    /// <summary>
    /// XML-formatted data.
    /// </summary>
    [MimeType("application/xml")]
    [Description("XML-formatted data.")]
    ApplicationXml,

    /// <summary>
    /// Alternative for XML data.
    /// </summary>
    [MimeType("text/xml")]
    [Description("Alternative for XML data.")]
    TextXml,

    /// <summary>
    /// Form submissions (key-value pairs).
    /// </summary>
    [MimeType("application/x-www-form-urlencoded")]
    [Description("Form submissions (key-value pairs).")]
    ApplicationXWwwFormUrlEncoded,

    /// <summary>
    /// Used for file uploads (form-data).
    /// </summary>
    [MimeType("multipart/form-data")]
    [Description("Used for file uploads (form-data).")]
    MultipartFormData,

    /// <summary>
    /// Binary file uploads (e.g., raw file data).
    /// </summary>
    [MimeType("application/octet-stream")]
    [Description("Binary file uploads (e.g., raw file data).")]
    ApplicationOctetStream,

    /// <summary>
    /// GraphQL API requests.
    /// </summary>
    [MimeType("application/graphql")]
    [Description("GraphQL API requests.")]
    ApplicationGraphql,

    /// <summary>
    /// Newline-delimited JSON (bulk JSON requests).
    /// </summary>
    [MimeType("application/x-ndjson")]
    [Description("Newline-delimited JSON (bulk JSON requests).")]
    ApplicationNdJson,
}

/// <summary>
/// Response formats; FileType gives the extension-like label, and several types share "Txt" or
/// "xml".
/// </summary>
public enum ResponseContentType
{
    /// <summary>
    /// Plain text, no formatting.
    /// </summary>
    [FileType("Txt")]
    [MimeType("text/plain")]
    [Description("Plain text, no formatting.")]
    TextPlain,
        
    /// <summary>
    /// HTML response (e.g., a webpage).
    /// </summary>
    [FileType("html")]
    [MimeType("text/html")]
    [Description("HTML response (e.g., a webpage).")]
    TextHtml,

    /// <summary>
    /// CSS file.
    /// </summary>
    [FileType("css")]
    [MimeType("text/css")]
    [Description("CSS file.")]
    TextCss,

    /// <summary>
    /// JavaScript code.
    /// </summary>
    [FileType("javascript")]
    [MimeType("text/javascript")]
    [Description("JavaScript code.")]
    TextJavascript,

    /// <summary>
    /// JSON-formatted data (most common for REST APIs).
    /// </summary>
    [FileType("json")]
    [MimeType("application/json")]
    [Description("JSON-formatted data (most common for REST APIs).")]
    ApplicationJson,

    /// <summary>
    /// XML-formatted data.
    /// </summary>
    [FileType("xml")]
    [MimeType("application/xml")]
    [Description("XML-formatted data.")]
    ApplicationXml,

    /// <summary>
    /// XML data, sometimes used instead of application/xml.
    /// </summary>
    [FileType("xml")]
    [MimeType("text/xml")]
    [Description("XML data, sometimes used instead of application/xml.")]
    TextXml,

    /// <summary>
    /// YAML-formatted data.
    /// </summary>
    [FileType("Txt")]
    [MimeType("application/x-yaml")]
    [Description("YAML-formatted data.")]
    ApplicationYaml,

    /// <summary>
    /// GraphQL response format.
    /// </summary>
    [FileType("Txt")]
    [MimeType("application/graphql")]
    [Description("GraphQL response format.")]
    ApplicationGraphql,

    /// <summary>
    /// Raw binary data (generic file download).
    /// </summary>
    [FileType("data")]
    [MimeType("application/octet-stream")]
    [Description("Raw binary data (generic file download).")]
    ApplicationOctetStream,

    /// <summary>
    /// PNG image.
    /// </summary>
    [FileType("png")]
    [MimeType("image/png")]
    [Description("PNG image.")]
    ImagePng,

    /// <summary>
    /// JPEG image.
    /// </summary>
    [FileType("jpeg")]
    [MimeType("image/jpeg")]
    [Description("JPEG image.")]
    ImageJpeg,

    /// <summary>
    /// GIF image.
    /// </summary>
    [FileType("gif")]
    [MimeType("image/gif")]
    [Description("GIF image.")]
    ImageGif,

    /// <summary>
    /// PDF document.
    /// </summary>
    [FileType("pdf")]
    [MimeType("application/pdf")]
    [Description("PDF document.")]
    ApplicationPdf,

    /// <summary>
    /// ZIP archive.
    /// </summary>
    [FileType("zip")]
    [MimeType("application/zip")]
    [Description("ZIP archive.")]
    ApplicationZip,

    /// <summary>
    /// MP4 video file.
    /// </summary>
    [FileType("mp4")]
    [MimeType("video/mp4")]
    [Description("MP4 video file.")]
    VideoMp4,

    /// <summary>
    /// MP3 audio file.
    /// </summary>
    [FileType("mpeg")]
    [MimeType("audio/mpeg")]
    [Description("MP3 audio file.")]
    AudioMpeg,

    /// <summary>
    /// JavaScript file.
    /// </summary>
    [FileType("javascript")]
    [MimeType("application/javascript")]
    [Description("JavaScript file.")]
    ApplicationJavascript,

    /// <summary>
    /// JSON API format (used in some APIs).
    /// </summary>
    [FileType("Txt")]
    [MimeType("application/vnd.api+json")]
    [Description("JSON API format (used in some APIs).")]
    ApplicationVndApiJson,

    /// <summary>
    /// Newline-delimited JSON (ndjson).
    /// </summary>
    [FileType("Txt")]
    [MimeType("application/x-ndjson")]
    [Description("Newline-delimited JSON (ndjson).")]
    ApplicationNdJson,
}
