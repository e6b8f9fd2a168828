/*
 * Numeric enumerations for the compact form of an action graph: node kinds, input control kinds,
 * availability, variable types, output scopes, and condition operators and data types. Every enum
 * here reserves 0 for Unknown, so a default or unset value reads as Unknown rather than as a real
 * member. Each value is written out explicitly, so reordering members does not change the numbers
 * already stored.
 */
namespace Silver.Models.Actions.Compact;

/// <summary>
/// Numbers run without gaps from Unknown = 0 to WebService = 39, so the next free value is 40.
/// </summary>
public enum ActionCompactNodeType
{
    Unknown = 0,
    User = 1,
    Event = 2,
    Method = 3,
    Background = 4,
    Input = 5,
    SetVariable = 6,
    If = 7,
    WhileLoop = 8,
    Loop = 9,
    BreakLoop = 10,
    ContinueLoop = 11,
    Alert = 12,
    Confirm = 13,
    MethodCaller = 14,
    Return = 15,
    GetEntity = 16,
    GetEntityList = 17,
    GetLookup = 18,
    CreateEntity = 19,
    UpdateEntity = 20,
    UpdateEntityList = 21,
    UpdateEntityForm = 22,
    DeleteEntity = 23,
    DeleteEntityList = 24,
    CreateEntityForm = 25,
    LoadFile = 26,
    SaveFile = 27,
    Download = 28,
    DataParser = 29,
    Convertor = 30,
    Export = 31,
    Toast = 32,
    Navigation = 33,
    Delay = 34,
    Reload = 35,
    Loading = 36,
    SendMail = 37,
    Refresh = 38,
    WebService = 39
}

/// <summary>
/// Mirrors InputActionTypes member for member and in the same order, but shifted up by one to make
/// room for Unknown. For example, Label is 0 in InputActionTypes and 1 here.
/// </summary>
public enum ActionCompactInputType
{
    Unknown = 0,
    Label = 1,
    Text = 2,
    Email = 3,
    MaskedText = 4,
    Password = 5,
    Integer = 6,
    Decimal = 7,
    DateTime = 8,
    Checkbox = 9,
    Switch = 10,
    File = 11,
    RadioButton = 12,
    Tags = 13,
    Dropdown = 14,
    Combobox = 15,
    RichText = 16,
    ColorPicker = 17,
    ColorPickerTextBox = 18,
    IconPicker = 19,
    IconPickerTextBox = 20
}

public enum ActionCompactAvailability
{
    Unknown = 0,
    Always = 1
}

public enum ActionCompactSetVariableType
{
    Unknown = 0,
    Text = 1,
    Number = 2,
    DateTime = 3,
    Boolean = 4
}

/// <summary>
/// Has counterparts for only two of the four ActionVariableAccessType names, Parameter and
/// Cascaded. Local and Index have no value here.
/// </summary>
public enum ActionCompactOutputScope
{
    Unknown = 0,
    Parameter = 1,
    Cascaded = 2
}

public enum ActionCompactConditionOperator
{
    Unknown = 0,
    Equal = 1,
    NotEqual = 2,
    GreaterThan = 3,
    GreaterThanOrEqual = 4,
    LessThan = 5,
    LessThanOrEqual = 6,
    Contains = 7,
    NotContains = 8,
    StartsWith = 9,
    EndsWith = 10,
    IsNull = 11,
    IsNotNull = 12
}

/// <summary>
/// The type a condition's operands are compared as, with Unknown (0) as the default.
/// </summary>
public enum ActionCompactConditionDataType
{
    Unknown = 0,
    Text = 1,
    Integer = 2,
    Boolean = 3,
    Float = 4,
    DateTime = 5,
    Date = 6,
    Time = 7,
    Guid = 8,
    OledbImage = 9
}
