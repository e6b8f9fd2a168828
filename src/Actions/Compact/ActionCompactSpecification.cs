/*
 * Defines a compact, serializable description of an action graph, built only from settable
 * properties and default values with no behaviour. ActionCompactSpecification holds a version, a
 * scope and a root node. Each ActionCompactNodeSpecification links onward through one Next node
 * and through named Branches, so a whole flow nests inside the root. A node carries a Type value
 * next to one nullable property per kind of configuration, and nothing in these classes ties the
 * two together or stops several from being set. Values that can be literals or references use
 * ActionCompactParameterSpecification, and conditions sit in groups whose All lists are held
 * inside Any lists.
 */
namespace Silver.Models.Actions.Compact;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Silver.Models.Actions.Graph;
using Silver.Models.SilverModels;

/// <summary>
/// Top-level container. A new instance has Version 1, Scope Solution and a null Root, so it
/// describes no nodes until Root is assigned.
/// </summary>
public sealed class ActionCompactSpecification
{
    public int Version { get; set; } = 1;

    public ActionCompactSpecificationScope Scope { get; set; } = ActionCompactSpecificationScope.Solution;

    public ActionCompactNodeSpecification Root { get; set; }
}

/// <summary>
/// One node of the graph. Successors are held in Next or in Branches. Both are plain properties, so
/// a node can hold both, neither, or a Next chain that ends at the first node whose Next is null.
/// </summary>
public sealed class ActionCompactNodeSpecification
{
    public ActionCompactNodeType Type { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Starts as an empty list, so items can be added without a null check. An assignment or
    /// deserialization that sets it to null removes that guarantee.
    /// </summary>
    public List<ActionCompactOutputSpecification> Outputs { get; set; } = [];

    public ActionCompactNodeSpecification Next { get; set; }

    /// <summary>
    /// Keys are kept in ordinal order, which is case-sensitive and compares character codes. For
    /// example, "Else" sorts before "case", and "A" and "a" are separate keys. The comparer belongs
    /// to this dictionary instance, so assigning a different dictionary brings in whatever comparer
    /// that one was built with.
    /// </summary>
    public SortedDictionary<string, ActionCompactNodeSpecification> Branches { get; set; } = new(StringComparer.Ordinal);

    /// <summary>
    /// From here to the end, each property holds the settings for one node kind and starts null.
    /// Reading the property that matches Type can still yield null if it was never set.
    /// </summary>
    public UserActionCompactConfiguration User { get; set; }

    public EventActionCompactConfiguration Event { get; set; }

    public MethodActionCompactConfiguration Method { get; set; }

    public BackgroundActionCompactConfiguration Background { get; set; }

    public InputActionCompactConfiguration Input { get; set; }

    public SetVariableActionCompactConfiguration SetVariable { get; set; }

    public IfActionCompactConfiguration If { get; set; }

    public WhileLoopActionCompactConfiguration WhileLoop { get; set; }

    public LoopActionCompactConfiguration Loop { get; set; }

    /// <summary>
    /// BreakLoop and ContinueLoop share LoopControlActionCompactConfiguration, so only the property
    /// that holds the instance tells them apart, not its content.
    /// </summary>
    public LoopControlActionCompactConfiguration BreakLoop { get; set; }

    public LoopControlActionCompactConfiguration ContinueLoop { get; set; }

    public AlertActionCompactConfiguration Alert { get; set; }

    public ConfirmActionCompactConfiguration Confirm { get; set; }

    public MethodCallerActionCompactConfiguration MethodCaller { get; set; }

    public ReturnActionCompactConfiguration Return { get; set; }

    public GetEntityActionCompactConfiguration GetEntity { get; set; }

    public GetEntityListActionCompactConfiguration GetEntityList { get; set; }

    public GetLookupActionCompactConfiguration GetLookup { get; set; }

    public CreateEntityActionCompactConfiguration CreateEntity { get; set; }

    public UpdateEntityActionCompactConfiguration UpdateEntity { get; set; }

    public UpdateEntityListActionCompactConfiguration UpdateEntityList { get; set; }

    public UpdateEntityFormActionCompactConfiguration UpdateEntityForm { get; set; }

    public DeleteEntityActionCompactConfiguration DeleteEntity { get; set; }

    public DeleteEntityListActionCompactConfiguration DeleteEntityList { get; set; }

    public CreateEntityFormActionCompactConfiguration CreateEntityForm { get; set; }

    public LoadFileActionCompactConfiguration LoadFile { get; set; }

    public SaveFileActionCompactConfiguration SaveFile { get; set; }

    public DownloadActionCompactConfiguration Download { get; set; }

    public DataParserActionCompactConfiguration DataParser { get; set; }

    public ConvertorActionCompactConfiguration Convertor { get; set; }

    public ExportActionCompactConfiguration Export { get; set; }

    public ToastActionCompactConfiguration Toast { get; set; }

    public NavigationActionCompactConfiguration Navigation { get; set; }

    public DelayActionCompactConfiguration Delay { get; set; }

    public ReloadActionCompactConfiguration Reload { get; set; }

    public LoadingActionCompactConfiguration Loading { get; set; }

    public SendMailActionCompactConfiguration SendMail { get; set; }

    public RefreshActionCompactConfiguration Refresh { get; set; }

    public WebServiceActionCompactConfiguration WebService { get; set; }
}

/// <summary>
/// Names a value produced by a node: Source is what is read and Alias is the name it is stored
/// under.
/// </summary>
public sealed class ActionCompactOutputSpecification
{
    public string Source { get; set; }

    public string Alias { get; set; }

    /// <summary>
    /// Defaults to Cascaded when nothing else is given.
    /// </summary>
    public ActionCompactOutputScope Scope { get; set; } = ActionCompactOutputScope.Cascaded;

    /// <summary>
    /// Nullable, so null stands for no declared type rather than the first enum member.
    /// </summary>
    public ActionVariableTypes? Type { get; set; }
}

/// <summary>
/// The value slot used throughout the model. Besides the string Value it has three nullable typed
/// slots; null in each means that slot was not given. Nothing here keeps the typed slots consistent
/// with Value or with each other.
/// </summary>
public sealed class ActionCompactParameterSpecification
{
    /// <summary>
    /// New parameters are dynamic variables unless another ParameterType is set.
    /// </summary>
    public SilverParameterType ParameterType { get; set; } = SilverParameterType.DynamicVariable;

    public string Name { get; set; }

    public string Value { get; set; }

    public string Alias { get; set; }

    public int? IntValue { get; set; }

    public double? DoubleValue { get; set; }

    public DateTime? DateTimeValue { get; set; }
}

/// <summary>
/// Button appearance. IconFirst and IconOnly both start false, so a new style shows text with the
/// icon in second place unless changed.
/// </summary>
public sealed class ActionCompactButtonStyle
{
    public string Text { get; set; }

    public string Icon { get; set; }

    public bool IconFirst { get; set; }

    public bool IconOnly { get; set; }

    public string CssClass { get; set; }
}

/// <summary>
/// Settings for a user-triggered node. Visibility and enablement can each be given three ways: a
/// condition group, a method caller and an availability mode. This class does not say which one
/// wins when several are set.
/// </summary>
public sealed class UserActionCompactConfiguration
{
    public string AiSummary { get; set; }

    public string Target { get; set; }

    public bool Published { get; set; }

    public ActionCompactParameterSpecification DisplayLabel { get; set; }

    public ActionCompactButtonStyle Button { get; set; }

    public ActionCompactConditionGroupSpecification VisibleWhen { get; set; }

    public ActionCompactConditionGroupSpecification EnabledWhen { get; set; }

    public MethodCallerActionCompactConfiguration VisibilityMethod { get; set; }

    public MethodCallerActionCompactConfiguration EnableMethod { get; set; }

    /// <summary>
    /// DefaultValue only records Always as metadata, for example for serializers that leave out
    /// default values. The initializer is what actually sets it on new instances, so the two must
    /// change together, or an omitted value would read back as something else.
    /// </summary>
    [DefaultValue(ActionCompactAvailability.Always)]
    public ActionCompactAvailability Visibility { get; set; } = ActionCompactAvailability.Always;

    /// <summary>
    /// Same pairing of attribute and initializer as Visibility, with the same need to keep both in
    /// step.
    /// </summary>
    [DefaultValue(ActionCompactAvailability.Always)]
    public ActionCompactAvailability Enabled { get; set; } = ActionCompactAvailability.Always;

    /// <summary>
    /// A new user action runs as Single, and bulk and cancel stay off until set.
    /// </summary>
    public ActionRunType RunType { get; set; } = ActionRunType.Single;

    public bool AllowBulk { get; set; }

    public bool AllowCancel { get; set; }
}

/// <summary>
/// Dialog that collects values. Title and Message are parameter specifications, while ConfirmLabel
/// and CancelLabel are plain strings with fixed defaults.
/// </summary>
public sealed class InputActionCompactConfiguration
{
    public ActionCompactParameterSpecification Label { get; set; }
    
    public string CssClass { get; set; }

    public ActionCompactParameterSpecification Title { get; set; }

    public ActionCompactParameterSpecification Message { get; set; }

    public ActionCompactButtonStyle ConfirmButton { get; set; }

    public ActionCompactButtonStyle CancelButton { get; set; }

    public string ConfirmLabel { get; set; } = "On Confirm";

    public string CancelLabel { get; set; } = "On Discard";

    /// <summary>
    /// Fields are kept in list order. An empty list is the default, which describes a dialog with
    /// no fields.
    /// </summary>
    public List<InputFieldCompactSpecification> Fields { get; set; } = [];

    public bool CancelOnError { get; set; }
}

/// <summary>
/// One input field. Placeholder and Label are parameter specifications, each paired with a plain
/// display string.
/// </summary>
public sealed class InputFieldCompactSpecification
{
    public string Name { get; set; }

    public bool Required { get; set; }

    public ActionCompactParameterSpecification Placeholder { get; set; }

    public string PlaceholderDisplay { get; set; }

    public ActionCompactParameterSpecification Label { get; set; }

    public string LabelDisplay { get; set; }

    public ActionCompactInputType Type { get; set; }

    /// <summary>
    /// Starts as "col" rather than null, so a field always has a CSS class unless one is explicitly
    /// cleared.
    /// </summary>
    public string CssClass { get; set; } = "col";

    public bool Range { get; set; }

    public bool ReadOnly { get; set; }

    public ActionCompactParameterSpecification Default { get; set; }

    /// <summary>
    /// The five settings objects below all start null. Nothing forces the one matching Type to be
    /// present, or the others to be absent.
    /// </summary>
    public NumericInputCompactSettings Numeric { get; set; }

    public TextInputCompactSettings Text { get; set; }

    public DateInputCompactSettings Date { get; set; }

    public SourceInputCompactSettings Source { get; set; }

    public FileInputCompactSettings File { get; set; }
}

/// <summary>
/// Minimum and Maximum are parameter specifications, each with a Dynamic flag that starts false.
/// </summary>
public sealed class NumericInputCompactSettings
{
    public bool DynamicMinimum { get; set; }

    public ActionCompactParameterSpecification Minimum { get; set; }

    public bool DynamicMaximum { get; set; }

    public ActionCompactParameterSpecification Maximum { get; set; }

    /// <summary>
    /// Increment starts at 1, while DecimalPlaces starts at 0 and Currency at false.
    /// </summary>
    public double Increment { get; set; } = 1;

    public string Format { get; set; }

    public bool ShowSpinner { get; set; }

    public int DecimalPlaces { get; set; }

    public bool Currency { get; set; }
}

public sealed class TextInputCompactSettings
{
    public string Mask { get; set; }

    /// <summary>
    /// Starts at 0; what a zero length means is decided by the code that reads it, not here.
    /// </summary>
    public int MaximumLength { get; set; }

    /// <summary>
    /// Both lists start empty. Validations pairs an expression string with the message to show.
    /// </summary>
    public List<string> Toolbar { get; set; } = [];

    public List<InputValidationCompactSpecification> Validations { get; set; } = [];
}

public sealed class InputValidationCompactSpecification
{
    public string Expression { get; set; }

    public string Message { get; set; }
}

public sealed class DateInputCompactSettings
{
    /// <summary>
    /// Same Dynamic flag and parameter pattern as the numeric settings. AllowEdit and
    /// ShowWeekNumber start false.
    /// </summary>
    public bool DynamicMinimum { get; set; }

    public ActionCompactParameterSpecification Minimum { get; set; }

    public bool DynamicMaximum { get; set; }

    public ActionCompactParameterSpecification Maximum { get; set; }

    public bool AllowEdit { get; set; }

    public bool ShowWeekNumber { get; set; }
}

/// <summary>
/// Describes where a selectable field gets its choices from.
/// </summary>
public sealed class SourceInputCompactSettings
{
    public InputSourceType SourceType { get; set; }

    public bool MultiSelect { get; set; }

    public bool Virtualization { get; set; }

    public bool Filtering { get; set; }

    public bool CustomValue { get; set; }

    public string DataTableIdColumn { get; set; }

    public string DataTableTextColumn { get; set; }

    public string Lookup { get; set; }

    /// <summary>
    /// Options are kept in ordinal, case-sensitive key order, as with Branches. A duplicate key
    /// overwrites the existing value through the indexer but throws through Add.
    /// </summary>
    public SortedDictionary<string, string> Options { get; set; } = new(StringComparer.Ordinal);

    /// <summary>
    /// Null means no incoming type was declared.
    /// </summary>
    public ActionVariableTypes? IncomingType { get; set; }

    public string TargetAlias { get; set; }
}

public sealed class FileInputCompactSettings
{
    /// <summary>
    /// Extensions is a single string, not a list. Size starts at 0 and Multiple at false.
    /// </summary>
    public string Extensions { get; set; }

    public int Size { get; set; }

    public bool Multiple { get; set; }
}

/// <summary>
/// Items are stored in list order. CancelOnError starts false.
/// </summary>
public sealed class SetVariableActionCompactConfiguration
{
    public List<SetVariableItemCompactSpecification> Items { get; set; } = [];

    public bool CancelOnError { get; set; }
}

/// <summary>
/// One variable assignment, with its target named by Name and optionally by TargetAlias.
/// </summary>
public sealed class SetVariableItemCompactSpecification
{
    public ActionCompactSetVariableType Type { get; set; }

    public string Name { get; set; }

    public ActionCompactParameterSpecification Input { get; set; }

    public bool Update { get; set; }

    public string TargetAlias { get; set; }

    /// <summary>
    /// New items read the date from an incoming variable unless set otherwise.
    /// </summary>
    public SetDateTimeInputType DateTimeInputType { get; set; } = SetDateTimeInputType.IncomingVariable;

    /// <summary>
    /// Nullable, so an unset boolean (null) can be told apart from an explicit false.
    /// </summary>
    public bool? BooleanValue { get; set; }

    public List<SetVariableOperationCompactSpecification> Operations { get; set; } = [];
}

/// <summary>
/// Operation is a free string, not an enum, so any name can be stored here. Arguments are kept in
/// list order.
/// </summary>
public sealed class SetVariableOperationCompactSpecification
{
    public string Operation { get; set; }

    public List<ActionCompactParameterSpecification> Arguments { get; set; } = [];
}

/// <summary>
/// Any holds condition groups, and each group holds its conditions in All; how they combine is
/// decided by the code that evaluates them. TrueLabel and FalseLabel default to "True" and "False".
/// </summary>
public sealed class IfActionCompactConfiguration
{
    public List<ActionCompactConditionGroupSpecification> Any { get; set; } = [];

    public string TrueLabel { get; set; } = "True";

    public string FalseLabel { get; set; } = "False";
}

public sealed class ActionCompactConditionGroupSpecification
{
    public List<ActionCompactConditionSpecification> All { get; set; } = [];
}

/// <summary>
/// One comparison: Left, Operator and Right, typed by DataType. The two BasementDomain strings are
/// stored as given.
/// </summary>
public sealed class ActionCompactConditionSpecification
{
    public string Name { get; set; }

    public ActionCompactParameterSpecification Left { get; set; }

    public ActionCompactConditionOperator Operator { get; set; }

    public ActionCompactParameterSpecification Right { get; set; }

    public ActionCompactConditionDataType DataType { get; set; }

    public string BasementDomain { get; set; }

    public string BasementDomainIdentifier { get; set; }
}

public sealed class AlertActionCompactConfiguration
{
    public ActionCompactParameterSpecification Title { get; set; }

    public ActionCompactParameterSpecification Message { get; set; }

    public ActionCompactButtonStyle ConfirmButton { get; set; }
}

/// <summary>
/// Calls a method named by both MethodId and MethodName. IsActive starts false, and the breakpoint
/// and error flags start off.
/// </summary>
public sealed class MethodCallerActionCompactConfiguration
{
    public string MethodId { get; set; }

    public string MethodName { get; set; }

    public bool IsActive { get; set; }

    public List<MethodArgumentCompactSpecification> RequiredParameters { get; set; } = [];

    public List<MethodReturnCompactSpecification> ReturnParameters { get; set; } = [];

    /// <summary>
    /// Starts true through the initializer; the attribute must carry the same value so that a
    /// serializer omitting defaults round-trips correctly.
    /// </summary>
    [DefaultValue(true)]
    public bool WaitForCompletion { get; set; } = true;

    public bool PreSetupBreakpoint { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }

    /// <summary>
    /// Result is a plain string with no initializer, so it starts null.
    /// </summary>
    public string Result { get; set; }
}

/// <summary>
/// One argument passed to a called method. Its Type defaults to Text.
/// </summary>
public sealed class MethodArgumentCompactSpecification
{
    public string Name { get; set; }

    public ActionVariableTypes Type { get; set; } = ActionVariableTypes.Text;

    public string BusinessEntityName { get; set; }

    /// <summary>
    /// Same attribute and initializer pairing, both true.
    /// </summary>
    [DefaultValue(true)]
    public bool IsRequired { get; set; } = true;

    public ActionCompactParameterSpecification Parameter { get; set; }
}

/// <summary>
/// One value returned from a called method. Name is the returned name and LocalName the name it is
/// stored under.
/// </summary>
public sealed class MethodReturnCompactSpecification
{
    public string Name { get; set; }

    public string LocalName { get; set; }

    public ActionVariableTypes Type { get; set; } = ActionVariableTypes.Text;

    public string BusinessEntityName { get; set; }

    /// <summary>
    /// Same attribute and initializer pairing, both true.
    /// </summary>
    [DefaultValue(true)]
    public bool IsRequired { get; set; } = true;
}

/// <summary>
/// Updates one record chosen by Identifier. Every flag starts false, so by default notifications
/// and errors are not suppressed.
/// </summary>
public sealed class UpdateEntityActionCompactConfiguration
{
    public string Target { get; set; }

    public ActionCompactParameterSpecification Identifier { get; set; }

    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Form-based create. UpsertOnConfirm starts true, and the labels start as "On Submit" and "On
/// Cancel".
/// </summary>
public sealed class CreateEntityFormActionCompactConfiguration
{
    public string Target { get; set; }

    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool CancelOnError { get; set; }

    public bool UpsertOnConfirm { get; set; } = true;

    public string SubmitLabel { get; set; } = "On Submit";

    public string CancelLabel { get; set; } = "On Cancel";
}

/// <summary>
/// Carries no settings; a non-null instance on a node is its only content.
/// </summary>
public sealed class RefreshActionCompactConfiguration
{
}

/// <summary>
/// HTTP call settings. New instances send and expect ApplicationJson, use Get and make one retry on
/// failure. TimeoutDelay starts at 0, and its unit is not fixed here. Headers and Body are lists of
/// parameter specifications.
/// </summary>
public sealed class WebServiceActionCompactConfiguration
{
    public string AuthorizationProfileId { get; set; }

    public List<ActionCompactParameterSpecification> Headers { get; set; } = [];

    public RequestContentType RequestContentType { get; set; } = RequestContentType.ApplicationJson;

    public ResponseContentType ResponseContentType { get; set; } = ResponseContentType.ApplicationJson;

    public WebServiceMethods Method { get; set; } = WebServiceMethods.Get;

    public List<ActionCompactParameterSpecification> Body { get; set; } = [];

    public int TimeoutDelay { get; set; }

    public int NumberOfRetryOnFail { get; set; } = 1;

    public ActionCompactParameterSpecification Navigation { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Event trigger. EventType has no initializer, so it starts at the enum's zero value, and the Any
/// list starts empty.
/// </summary>
public sealed class EventActionCompactConfiguration
{
    public string AiSummary { get; set; }

    public string Target { get; set; }

    public EventActionType EventType { get; set; }

    public bool Published { get; set; }

    public List<ActionCompactConditionGroupSpecification> Any { get; set; } = [];

    public string Group { get; set; }
}

/// <summary>
/// Method entry point. Parameters and Returns start empty. EnableCache starts false and CacheTime
/// at TimeSpan.Zero.
/// </summary>
public sealed class MethodActionCompactConfiguration
{
    public string AiSummary { get; set; }

    public List<ActionVariableContractCompactSpecification> Parameters { get; set; } = [];

    public List<ActionVariableContractCompactSpecification> Returns { get; set; } = [];

    public bool Published { get; set; }

    public string Group { get; set; }

    public bool UserInteractive { get; set; }

    public bool EnableCache { get; set; }

    public CachingType CachingType { get; set; }

    public TimeSpan CacheTime { get; set; }
}

/// <summary>
/// Declares one parameter or return value of a method. Required starts true through both the
/// initializer and the attribute.
/// </summary>
public sealed class ActionVariableContractCompactSpecification
{
    public string Name { get; set; }

    public ActionVariableTypes Type { get; set; } = ActionVariableTypes.Text;

    public string Description { get; set; }

    public string BusinessEntityName { get; set; }

    public string FileType { get; set; }

    [DefaultValue(true)]
    public bool Required { get; set; } = true;

    public ActionCompactParameterSpecification DefaultValue { get; set; }
}

/// <summary>
/// Scheduled worker. StartAt is not nullable, so it starts at DateTime.MinValue, while EndAt starts
/// null and so carries no end.
/// </summary>
public sealed class BackgroundActionCompactConfiguration
{
    public string AiSummary { get; set; }

    public BackgroundWorkerType WorkerType { get; set; }

    public BackgroundWorkerRecurrentTypes RecurrentType { get; set; }

    public int RecurrentValue { get; set; }

    public DateTime StartAt { get; set; }

    public DateTime? EndAt { get; set; }

    /// <summary>
    /// NumberOfTries and RecurrentValue both start at 0.
    /// </summary>
    public int NumberOfTries { get; set; }

    public bool Published { get; set; }

    public string UserId { get; set; }

    public string Group { get; set; }
}

/// <summary>
/// Its condition list has the same shape as If.Any.
/// </summary>
public sealed class WhileLoopActionCompactConfiguration
{
    public List<ActionCompactConditionGroupSpecification> Any { get; set; } = [];

    public string ExitLabel { get; set; } = "On Confirm";

    public string BodyLabel { get; set; } = "On Discard";
}

/// <summary>
/// Loop settings. The labels default to "Continue" and "Loop", and TargetAlias starts null.
/// </summary>
public sealed class LoopActionCompactConfiguration
{
    public LoopTypes Type { get; set; }

    public string ExitLabel { get; set; } = "Continue";

    public string BodyLabel { get; set; } = "Loop";

    public string TargetAlias { get; set; }
}

/// <summary>
/// LoopName is a plain string that names the loop being controlled.
/// </summary>
public sealed class LoopControlActionCompactConfiguration
{
    public string LoopName { get; set; }
}

/// <summary>
/// Dialog with two outcomes whose labels default to "On Confirm" and "On Discard".
/// </summary>
public sealed class ConfirmActionCompactConfiguration
{
    public ActionCompactParameterSpecification Title { get; set; }

    public ActionCompactParameterSpecification Message { get; set; }

    public ActionCompactButtonStyle ConfirmButton { get; set; }

    public ActionCompactButtonStyle DiscardButton { get; set; }

    public string ConfirmLabel { get; set; } = "On Confirm";

    public string DiscardLabel { get; set; } = "On Discard";
}

public sealed class ReturnActionCompactConfiguration
{
    public List<ReturnValueCompactSpecification> Values { get; set; } = [];
}

/// <summary>
/// Unlike the method contracts above, Required here starts false.
/// </summary>
public sealed class ReturnValueCompactSpecification
{
    public string Name { get; set; }

    public ActionVariableTypes Type { get; set; } = ActionVariableTypes.Text;

    public bool Required { get; set; }

    public string BusinessEntityName { get; set; }

    public ActionCompactParameterSpecification Value { get; set; }
}

/// <summary>
/// Where is a flat list of conditions, not grouped like If.Any. IncludedSubControllers is kept in
/// ordinal key order.
/// </summary>
public sealed class GetEntityActionCompactConfiguration
{
    public GetEntityType EntityType { get; set; }

    public List<ActionCompactConditionSpecification> Where { get; set; } = [];

    public TargetType TargetType { get; set; }

    public string Target { get; set; }

    public SortedDictionary<string, string> IncludedSubControllers { get; set; } = new(StringComparer.Ordinal);

    public ActionCompactParameterSpecification Identifier { get; set; }

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Skip starts at 0 and Take at 1000, and the parameter forms start null. How the fixed and
/// parameter forms combine is not decided in this class.
/// </summary>
public sealed class GetEntityListActionCompactConfiguration
{
    public GetEntityType EntityType { get; set; }

    public string Target { get; set; }

    public List<ActionCompactConditionSpecification> Where { get; set; } = [];

    public int Skip { get; set; }

    public int Take { get; set; } = 1000;

    public ActionCompactParameterSpecification SkipParameter { get; set; }

    public ActionCompactParameterSpecification TakeParameter { get; set; }

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Unlike the list configurations, Take has no initializer here, so it starts at 0 rather than
/// 1000.
/// </summary>
public sealed class GetLookupActionCompactConfiguration
{
    public string Target { get; set; }

    public int Skip { get; set; }

    public int Take { get; set; }

    public ActionCompactParameterSpecification SkipParameter { get; set; }

    public ActionCompactParameterSpecification TakeParameter { get; set; }

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

public sealed class CreateEntityActionCompactConfiguration
{
    public string Target { get; set; }

    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Like GetEntityList, Skip starts at 0 and Take at 1000; it also carries TargetAlias and the
/// Parameters to apply.
/// </summary>
public sealed class UpdateEntityListActionCompactConfiguration
{
    public string Target { get; set; }

    public string TargetAlias { get; set; }

    public List<ActionCompactConditionSpecification> Where { get; set; } = [];

    public int Skip { get; set; }

    public int Take { get; set; } = 1000;

    public ActionCompactParameterSpecification SkipParameter { get; set; }

    public ActionCompactParameterSpecification TakeParameter { get; set; }

    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Form-based update of the record chosen by Identifier, with UpsertOnConfirm true and the same
/// label defaults as the create form.
/// </summary>
public sealed class UpdateEntityFormActionCompactConfiguration
{
    public string Target { get; set; }

    public ActionCompactParameterSpecification Identifier { get; set; }

    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool CancelOnError { get; set; }

    public bool UpsertOnConfirm { get; set; } = true;

    public string SubmitLabel { get; set; } = "On Submit";

    public string CancelLabel { get; set; } = "On Cancel";
}

/// <summary>
/// Deletes the record chosen by Identifier. All flags start false.
/// </summary>
public sealed class DeleteEntityActionCompactConfiguration
{
    public string Target { get; set; }

    public ActionCompactParameterSpecification Identifier { get; set; }

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool CancelOnError { get; set; }
}

/// <summary>
/// Selects records with a flat Where list, with Skip starting at 0 and Take at 1000.
/// </summary>
public sealed class DeleteEntityListActionCompactConfiguration
{
    public string Target { get; set; }

    public List<ActionCompactConditionSpecification> Where { get; set; } = [];

    public int Skip { get; set; }

    public int Take { get; set; } = 1000;

    public ActionCompactParameterSpecification SkipParameter { get; set; }

    public ActionCompactParameterSpecification TakeParameter { get; set; }

    public bool SuppressNotification { get; set; }

    public bool SuppressError { get; set; }

    public bool CancelOnError { get; set; }
}
