/*
 * Defines a configurable parsing step and the parameter type that describes each of its outputs.
 * InputType selects one of the five modes handled here. For that mode, GetLocalVariables turns
 * each ParserParameter into a typed output variable, and Validate applies the matching rules. Both
 * methods pick each output's name the same way: Value in DataTable mode and Name otherwise.
 * VariableNameIsInUse and VariableIdInUse search the input parameter, and for names also the
 * constraint parameters of every ParserParameter, rewriting them in place when a rename is given.
 * ParserParameter holds a result-type setting for every mode at once, and GetLocalVariables reads
 * only the one for the current InputType.
 */
using Silver.Core;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.Enums;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    /// <summary>
    /// The variables this action publishes depend entirely on InputType and ParseParameters, so
    /// changing either changes what later actions can bind to.
    /// </summary>
    public class DataParserAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
    {
        /// <summary>
        /// Besides naming the action, this text prefixes the SourceAction of every parser variable;
        /// for example, "DataParser:Parse1" when Name is "Parse1".
        /// </summary>
        public override string DisplayName { get; set; } = "DataParser";
        /// <summary>
        /// The value to be parsed. Its Value is compared exactly against variable IDs and searched
        /// by substring for variable names, and Validate reports an error when it is null or empty.
        /// </summary>
        [UsesVariableName, UsesVariableId]
        public SilverParameter InputParameter { get; set; } = new SilverParameter();
        /// <summary>
        /// One entry per output variable: in DataTable mode the output is named after the entry's
        /// Value, in every other mode after its Name.
        /// </summary>
        [UsesLookupName, UsesVariableName]
        public List<ParserParameter> ParseParameters { get; set; } = new List<ParserParameter>();

        public DataParserAction()
        {
        }

        /// <summary>
        /// Selects the switch branch taken in both GetLocalVariables and Validate; a value with no
        /// case adds no parser variables and no per-parameter checks.
        /// </summary>
        public DataParserInputTypes InputType { get; set; }
        public List<string> DataTableColumns { get; set; }
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }
        /// <summary>
        /// Ignored by the XML, Newtonsoft and System.Text.Json serializers, so it is not saved with
        /// the action and is false on a freshly loaded instance.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool ResultFoundStatus { get; set; }

        /// <summary>
        /// Gets the local variables for this action for binding purposes
        /// </summary>
        /// <returns>List of ActionVariableMeta</returns>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            // Parser outputs are appended after the variables the base class supplies.
            var retval = base.GetLocalVariables();
            // Each branch adds one variable per parameter, taking Variable and Type from that
            // mode's own result-type property, so settings for other modes on the same parameter
            // have no effect here.
            switch (InputType)
            {
                case DataParserInputTypes.Json:
                    foreach (var parameter in ParseParameters)
                    {
                        // Name and LocalName both come from parameter.Name; a parameter with an
                        // empty name is still added, and Validate reports it as unnamed.
                        var variable = new ActionVariableMeta(this) { Name = parameter.Name, SourceAction = DisplayName + ":" + Name, LocalName = parameter.Name };
                        // A result type with no case here leaves Variable and Type as the
                        // ActionVariableMeta constructor set them, and the variable is still added
                        // below.
                        switch (parameter.JsonResultTypes)
                        {
                            case ParserJsonResultType.Text:
                                variable.Variable = "Text";
                                variable.Type = ActionVariableTypes.Text;
                                break;
                            case ParserJsonResultType.TextArray:
                                variable.Variable = "TextArray";
                                variable.Type = ActionVariableTypes.TextArray;
                                break;
                            case ParserJsonResultType.Number:
                                variable.Variable = "Number";
                                variable.Type = ActionVariableTypes.Number;
                                break;
                            case ParserJsonResultType.NumberArray:
                                variable.Variable = "NumberArray";
                                variable.Type = ActionVariableTypes.NumberArray;
                                break;
                            case ParserJsonResultType.Data:
                                variable.Variable = "Data";
                                variable.Type = ActionVariableTypes.Data;
                                break;
                            case ParserJsonResultType.Boolean:
                                variable.Variable = "Boolean";
                                variable.Type = ActionVariableTypes.Boolean;
                                break;
                            case ParserJsonResultType.Json:
                                variable.Variable = "Json";
                                variable.Type = ActionVariableTypes.Json;
                                break;
                            case ParserJsonResultType.JsonArray:
                                variable.Variable = "JsonArray";
                                variable.Type = ActionVariableTypes.JsonArray;
                                break;

                        }
                        retval.Add(variable);

                    }
                    break;
                case DataParserInputTypes.Xml:
                    foreach (var parameter in ParseParameters)
                    {
                        var variable = new ActionVariableMeta(this) { Name = parameter.Name, SourceAction = DisplayName + ":" + Name, LocalName = parameter.Name };

                        // Same mapping as the JSON branch, driven by XmlResultTypes, with Xml and
                        // XmlArray as the structured results.
                        switch (parameter.XmlResultTypes)
                        {
                            case ParserXmlResultTypes.Text:
                                variable.Variable = "Text";
                                variable.Type = ActionVariableTypes.Text;
                                break;
                            case ParserXmlResultTypes.TextArray:
                                variable.Variable = "TextArray";
                                variable.Type = ActionVariableTypes.TextArray;
                                break;
                            case ParserXmlResultTypes.Number:
                                variable.Variable = "Number";
                                variable.Type = ActionVariableTypes.Number;
                                break;
                            case ParserXmlResultTypes.NumberArray:
                                variable.Variable = "NumberArray";
                                variable.Type = ActionVariableTypes.NumberArray;
                                break;
                            case ParserXmlResultTypes.Data:
                                variable.Variable = "Data";
                                variable.Type = ActionVariableTypes.Data;
                                break;
                            case ParserXmlResultTypes.Boolean:
                                variable.Variable = "Boolean";
                                variable.Type = ActionVariableTypes.Boolean;
                                break;
                            case ParserXmlResultTypes.Xml:
                                // The single-node result uses the key "xmlnode", while every other
                                // case uses its own case name, so anything matching on Variable
                                // sees this spelling.
                                variable.Variable = "xmlnode";
                                variable.Type = ActionVariableTypes.Xml;
                                break;
                            case ParserXmlResultTypes.XmlArray:
                                variable.Variable = "XmlArray";
                                variable.Type = ActionVariableTypes.XmlArray;
                                break;

                        }
                        retval.Add(variable);

                    }
                    break;
                // DataTable mode names each output after parameter.Value rather than Name, the
                // same choice Validate makes when it looks for duplicate output names.
                case DataParserInputTypes.DataTable:
                    foreach (var parameter in ParseParameters)
                    {
                        var variable = new ActionVariableMeta(this) { Name = parameter.Value, SourceAction = DisplayName + ":" + Name, LocalName = parameter.Value };

                        switch (parameter.DataTableResultTypes)
                        {
                            // An operation yields one Number. The chosen operation, Count by
                            // default, is copied onto the variable with it.
                            case ParserDataTableResultTypes.Operation:
                                variable.Variable = "Number";
                                variable.Type = ActionVariableTypes.Number;
                                variable.ParserDataTableOperationType = parameter.DataTableOperationResults;
                                break;
                            // A row result carries the selected row choice on the variable; this
                            // is First by default.
                            case ParserDataTableResultTypes.DataRow:
                                variable.Variable = "DataRow";
                                variable.Type = ActionVariableTypes.DataRow;
                                variable.ParserDataTableDataRowType = parameter.DataTableDataRowResults;
                                break;
                            // A whole-table result needs no extra setting on the variable.
                            case ParserDataTableResultTypes.DataTable:
                                variable.Variable = "DataTable";
                                variable.Type = ActionVariableTypes.DataTable;
                                break;

                        }
                        retval.Add(variable);

                    }
                    break;
                // Regex mode offers scalar, array, Data and Boolean results only; it has no Json
                // or Xml result type.
                case DataParserInputTypes.Regex:
                    foreach (var parameter in ParseParameters)
                    {
                        var variable = new ActionVariableMeta(this) { Name = parameter.Name, SourceAction = DisplayName + ":" + Name, LocalName = parameter.Name };
                        switch (parameter.RegexResultTypes)
                        {
                            case ParserRegexResultTypes.Text:
                                variable.Variable = "Text";
                                variable.Type = ActionVariableTypes.Text;
                                break;
                            case ParserRegexResultTypes.TextArray:
                                variable.Variable = "TextArray";
                                variable.Type = ActionVariableTypes.TextArray;
                                break;
                            case ParserRegexResultTypes.Number:
                                variable.Variable = "Number";
                                variable.Type = ActionVariableTypes.Number;
                                break;
                            case ParserRegexResultTypes.NumberArray:
                                variable.Variable = "NumberArray";
                                variable.Type = ActionVariableTypes.NumberArray;
                                break;
                            case ParserRegexResultTypes.Data:
                                variable.Variable = "Data";
                                variable.Type = ActionVariableTypes.Data;
                                break;
                            case ParserRegexResultTypes.Boolean:
                                variable.Variable = "Boolean";
                                variable.Type = ActionVariableTypes.Boolean;
                                break;

                        }
                        retval.Add(variable);

                    }
                    break;
                // DataTypeCaster mode chooses the variable shape from FileCastType, which defaults
                // to Txt, instead of from a parser result type.
                case DataParserInputTypes.DataTypeCaster:
                    foreach (var parameter in ParseParameters)
                    {
                        var variable = new ActionVariableMeta(this) { Name = parameter.Name, SourceAction = DisplayName + ":" + Name, LocalName = parameter.Name };
                        switch (parameter.FileCastType)
                        {
                            // All of these formats become a Data variable, with FileType keeping
                            // the enum name; for example, Png gives FileType "Png".
                            case ActionDataTypes.Pdf:
                            case ActionDataTypes.Jpg:
                            case ActionDataTypes.Png:
                            case ActionDataTypes.Xls:
                            case ActionDataTypes.Xlsx:
                            case ActionDataTypes.Zip:
                            case ActionDataTypes.Mp4:
                            case ActionDataTypes.Mp3:
                                variable.Variable = "Data";
                                variable.Type = ActionVariableTypes.Data;
                                variable.FileType = parameter.FileCastType.ToString();
                                break;
                            // Txt becomes a Text variable with both Variable "Text" and FileType
                            // "Txt".
                            case ActionDataTypes.Txt:
                                variable.Variable = "Text";
                                variable.Type = ActionVariableTypes.Text;
                                variable.FileType = "Txt";
                                break;
                            // For Json, Xml, Csv and Html, the enum name fills both FileType and
                            // Variable, so Json gives "Json" for both; only Type differs between
                            // these cases.
                            case ActionDataTypes.Json:
                                variable.FileType = variable.Variable = parameter.FileCastType.ToString();
                                variable.Type = ActionVariableTypes.Json;
                                break;
                            case ActionDataTypes.Xml:
                                variable.FileType = variable.Variable = parameter.FileCastType.ToString();
                                variable.Type = ActionVariableTypes.Xml;
                                break;
                            // Csv keeps "Csv" as both keys but is typed as plain Text, the same
                            // type Txt produces.
                            case ActionDataTypes.Csv:
                                variable.FileType = variable.Variable = parameter.FileCastType.ToString();
                                variable.Type = ActionVariableTypes.Text;
                                break;
                            case ActionDataTypes.Html:
                                variable.FileType = variable.Variable = parameter.FileCastType.ToString();
                                variable.Type = ActionVariableTypes.Html;
                                break;

                        }
                        retval.Add(variable);

                    }
                    break;
            }

            // Called after every parser variable is in retval, so it receives the complete list,
            // including when no ParseParameters exist.
            ActionVariableMeta.AddCollectionCountVariables(this, retval);


            return retval;
        }

        /// <summary>
        /// Searches InputParameter, and both sides of every constraint in every parse parameter,
        /// for variableName as a substring. When newVariableName is not null, each match is
        /// rewritten in place, and each log entry records the value after any rewrite.
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var retval = new List<VariableInUseLog>();
            CheckVariableInUs(InputParameter, variableName, nameof(InputParameter), ref retval, newVariableName);
            // Flattens every OR group of every parameter into one sequence of constraints; the
            // query is lazy and is evaluated as the loop below runs.
            var constraints = ParseParameters.SelectMany(x => x.OrConstraint.SelectMany(c => c.Constraint)).Where(x => x.PropertyParameter.Value != null && x.PropertyParameter.Value.Contains(variableName));
            foreach (var constraint in constraints)
            {
                // Replace swaps every occurrence, so renaming "Count" to "Total" turns
                // "Count+Count" into "Total+Total". Because matching is by substring, a name found
                // inside a longer one is rewritten as well.
                if (newVariableName != null)
                    constraint.PropertyParameter.Value = constraint.PropertyParameter.Value.Replace(variableName, newVariableName);
                retval.Add(new VariableInUseLog { Action = this, PropertyName = nameof(constraint.PropertyParameter), VariableValue = constraint.PropertyParameter.Value });
            }
            // The same search is repeated on the value side of each constraint, and each match is
            // logged under a separate property name.
            constraints = ParseParameters.SelectMany(x => x.OrConstraint.SelectMany(c => c.Constraint)).Where(x => x.PropertyValueParameter.Value != null && x.PropertyValueParameter.Value.Contains(variableName));
            foreach (var constraint in constraints)
            {
                if (newVariableName != null)
                    constraint.PropertyValueParameter.Value = constraint.PropertyValueParameter.Value.Replace(variableName, newVariableName);
                retval.Add(new VariableInUseLog { Action = this, PropertyName = nameof(constraint.PropertyValueParameter), VariableValue = constraint.PropertyValueParameter.Value });
            }

            // Base-class findings are appended after this action's own entries.
            retval.AddRange(base.VariableNameIsInUse(variableName, newVariableName));

            return retval;
        }

        /// <summary>
        /// Matches an ID only by exact equality with InputParameter.Value; constraint parameters
        /// are not compared here, and the log text names the action rather than the ID.
        /// </summary>
        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var retval = new List<VariableInUseLog>();
            if (InputParameter.Value == variableId)
            {
                retval.Add(new VariableInUseLog { Action = this, PropertyName = nameof(InputParameter), VariableValue = $"Variable is targeted in {DisplayName} {Name}" });
            }
            var result = base.VariableIdInUse(variableId);
            retval.AddRange(result);
            return retval;
        }


        /// <summary>
        /// Result is set to Error only for an empty input and for duplicate output names; the
        /// per-mode checks further down add entries to Errors without changing Result.
        /// </summary>
        public override SilverActionResult Validate()
        {
            var result = base.Validate();
            if (string.IsNullOrEmpty(InputParameter.Value))
            {
                result.Result = SilverActionResult.SilverActionsResults.Error;
                result.Errors.Add(new Core.Error("Input parameter is empty!", ActionId));
            }
            // Output names are chosen the same way GetLocalVariables names variables. Blank names
            // are skipped, and the comparison is ordinal, so "Total" and "total" count as
            // different. For example, names A, B, A give one error for "A", however many times it
            // repeats.
            var duplicateOutputNames = ParseParameters
                .Select(parameter => InputType == DataParserInputTypes.DataTable ? parameter.Value : parameter.Name)
                .Where(outputName => !string.IsNullOrWhiteSpace(outputName))
                .GroupBy(outputName => outputName, StringComparer.Ordinal)
                .Where(group => group.Count() > 1)
                .Select(group => group.Key);

            foreach (var duplicateOutputName in duplicateOutputNames)
            {
                result.Result = SilverActionResult.SilverActionsResults.Error;
                result.Errors.Add(new Core.Error($"Duplicate parser output name '{duplicateOutputName}' detected!", ActionId));
            }

            switch (InputType)
            {
                case DataParserInputTypes.Json:
                    foreach (var parameter in ParseParameters)
                    {
                        // This check uses IsNullOrEmpty, while the duplicate check uses
                        // IsNullOrWhiteSpace, so a name made only of spaces passes here and is
                        // also skipped there.
                        if (string.IsNullOrEmpty(parameter.Name))
                        {
                            result.Errors.Add(new Core.Error("Unnamed parser parameter detected!", ActionId));
                        }

                        // An empty path is allowed; it is reported as a Warning, which is added to
                        // the same Errors list.
                        if (string.IsNullOrEmpty(parameter.Value))
                        {
                            result.Errors.Add(new Core.Warning($"{parameter.Name} has empty parsing parameter and will pass the full json input!", ActionId));
                        }

                    }
                    break;
                case DataParserInputTypes.Xml:
                    foreach (var parameter in ParseParameters)
                    {
                        if (string.IsNullOrEmpty(parameter.Name))
                        {
                            result.Errors.Add(new Core.Error("Unnamed parser parameter detected!", ActionId));
                        }

                        if (string.IsNullOrEmpty(parameter.Value))
                        {
                            result.Errors.Add(new Core.Warning($"{parameter.Name} has empty parsing parameter and will pass the full Xml input!", ActionId));
                        }

                    }
                    break;
                // Regex parameters get the same two checks as JSON and XML, with wording for plain
                // text input.
                case DataParserInputTypes.Regex:
                    foreach (var parameter in ParseParameters)
                    {
                        if (string.IsNullOrEmpty(parameter.Name))
                        {
                            result.Errors.Add(new Core.Error("Unnamed parser parameter detected!", ActionId));
                        }

                        if (string.IsNullOrEmpty(parameter.Value))
                        {
                            result.Errors.Add(new Core.Warning($"{parameter.Name} has empty parsing parameter and will pass the full text input!", ActionId));
                        }

                    }
                    break;
                // DataTable and DataTypeCaster parameters get no per-parameter checks beyond the
                // shared duplicate test, and in DataTable mode an empty Value is simply left out
                // of that test.
                case DataParserInputTypes.DataTable:
                    break;
                case DataParserInputTypes.DataTypeCaster:
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Describes one parser output. It keeps a separate result-type setting for every mode, so
    /// switching the owning action between modes does not overwrite the choice made for another
    /// mode.
    /// </summary>
    public class ParserParameter : SilverParameter
    {
        /// <summary>
        /// The initial collection is created directly in the field, and the constructor replaces it
        /// through the setter, so changes raise PropertyChange.
        /// </summary>
        private ObservableCollection<ConstraintsEditModel> orConstraint = new ObservableCollection<ConstraintsEditModel>();

        [UsesLookupName]
        public string CalculationColumn { get; set; }

        /// <summary>
        /// Serialized to XML as "WhereConstraint" elements. Each item holds a Constraint
        /// collection, and VariableNameIsInUse scans and can rewrite both of its parameters.
        /// </summary>
        [UsesLookupName, UsesVariableName]
        [XmlElement(ElementName = "WhereConstraint")]
        public ObservableCollection<ConstraintsEditModel> OrConstraint
        {
            get { return orConstraint; }
            set
            {
                // Adding, removing or otherwise changing items calls PropertyChange, but assigning
                // a new collection does not. A null value throws at this line, before the field is
                // changed.
                value.CollectionChanged += (x, y) => { PropertyChange(); };
                orConstraint = value;
            }
        }

        /// <summary>
        /// Each DefaultValue matches its initializer, so serializers that honor
        /// DefaultValueAttribute can omit values left at their default.
        /// </summary>
        [DefaultValue(ParserJsonResultType.Text)]
        public ParserJsonResultType JsonResultTypes { get; set; } = ParserJsonResultType.Text;
        [DefaultValue(ParserXmlResultTypes.Text)]
        public ParserXmlResultTypes XmlResultTypes { get; set; } = ParserXmlResultTypes.Text;
        [DefaultValue(ParserRegexResultTypes.Text)]
        public ParserRegexResultTypes RegexResultTypes { get; set; } = ParserRegexResultTypes.Text;
        /// <summary>
        /// Defaults to Txt, so a new parameter in DataTypeCaster mode yields a Text variable with
        /// FileType "Txt".
        /// </summary>
        public ActionDataTypes FileCastType { get; set; } = ActionDataTypes.Txt;
        [DefaultValue(ParserDataTableResultTypes.DataTable)]
        public ParserDataTableResultTypes DataTableResultTypes { get; set; } = ParserDataTableResultTypes.DataTable;
        [DefaultValue(ParserDataTableDataRowResults.First)]
        public ParserDataTableDataRowResults DataTableDataRowResults { get; set; } = ParserDataTableDataRowResults.First;
        [DefaultValue(ParserDataTableOperationResults.Count)]
        public ParserDataTableOperationResults DataTableOperationResults { get; set; } = ParserDataTableOperationResults.Count;
        public int IndexOf { get; set; } = 0;

        public ParserParameter()
        {
            OrConstraint = new ObservableCollection<ConstraintsEditModel>();
        }
    }
}
