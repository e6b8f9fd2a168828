/*
 * Holds one string key for each setting a designer fills from data. DataDrivenConstantAttribute
 * takes one of these keys as its argument. Being const, each value is copied into the code and
 * attribute arguments that use it at build time, so changing a value changes the key those users
 * see only after they are rebuilt.
 */
namespace Silver.Constants;

/// <summary>
/// Names of the input and property settings that a designer fills from data; each is the XML
/// attribute name of the setting it marks.
/// </summary>
public static class DataDrivenConstants
{
    /// <summary>
    /// Each value is the constant's own name with its first letter made lowercase, for example
    /// ShowOnAddNew gives showOnAddNew. Following that pattern keeps a new key in step with the
    /// others.
    /// </summary>
    public const string ShowOnAddNew = "showOnAddNew";
    public const string ShowOnUpdate = "showOnUpdate";
    public const string ReadOnly = "readOnly";
    public const string EditableOnUpdate = "editableOnUpdate";
    public const string MaxLength = "maxLength";
    public const string AddNewMode = "addNewMode";
    public const string ShowOnAddLink = "showOnAddLink";
    public const string AddLinkMode = "addLinkMode";
    public const string TextBoxMultiLine = "textBoxMultiLine";
    public const string ShowTimestamp = "showTimestamp";
    public const string TextBoxColumns = "textBoxColumns";
    public const string TextBoxRows = "textBoxRows";
    public const string EntryHelper = "entryHelper";
    public const string ClearDefault = "clearDefault";
    public const string RecalculationTriggerProperty = "recalculationTriggerProperty";
    public const string RecalculationFunction = "recalculationFunction";
    public const string AllowedFileExtensions = "allowedFileExtensions";
    public const string SaveEncoded = "saveEncoded";
    public const string UseEncryption = "useEncryption";
    public const string MinValue = "minValue";
    public const string MaxValue = "maxValue";
    public const string PrecisionValue = "precisionValue";
    public const string Steps = "steps";
    public const string ShowSpinners = "showSpinners";
    public const string IsCurrency = "isCurrency";
    public const string Currency = "currency";
    public const string IdentifierPart = "identifierPart";
    public const string OrdinalPosition = "ordinalPosition";
}
