/*
 * Models a call to another method, identified by MethodId, with input arguments to pass and return
 * parameters to receive. GetLocalVariables exposes the return parameters, plus collection count
 * variables, as locals of this action. The two in-use methods scan RequiredParameters by variable
 * name or id and then append the base results. Validate requires a MethodId and forbids return
 * values on calls that do not wait for completion. It also checks that arguments are filled, using
 * a rule that depends on the variable type.
 */
using Newtonsoft.Json;
using Silver.Core;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    [XmlRoot(ElementName = "MethodCallerAction")]
    public class MethodCallerAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [XmlAttribute(AttributeName = "isActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// The initializer and DefaultValue agree on true, so an attribute omitted on write still
        /// reads back as true.
        /// </summary>
        [DefaultValue(true)]
        [XmlAttribute(AttributeName = "waitForCompletion")]
        public bool WaitForCompletion { get; set; } = true;

        [XmlAttribute(AttributeName = "methodName")]
        public string MethodName { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public override string DisplayName { get; set; } = "Method Caller";

        [XmlAttribute(AttributeName = "methodId")]
        public string MethodId { get; set; }

        /// <summary>
        /// XmlSerializer's Specified convention reads this to skip writing a null or empty list;
        /// the same holds for ReturnParametersSpecified.
        /// </summary>
        public bool RequiredParametersSpecified { get => RequiredParameters != null && RequiredParameters.Count > 0; }

        public bool ReturnParametersSpecified { get => ReturnParameters != null && ReturnParameters.Count > 0; }

        [UsesVariableId]
        [UsesVariableName]
        public List<ActionVariableDynamicMeta> RequiredParameters { get; set; } = new List<ActionVariableDynamicMeta>();

        [UsesVariableId]
        [UsesVariableName]
        public List<ActionVariableMeta> ReturnParameters { get; set; } = new List<ActionVariableMeta>();

        /// <summary>
        /// These three flags are kept out of XML but are still handled by JSON serialization.
        /// </summary>
        [XmlIgnore]
        public bool PreSetupBreakpoint { get; set; }

        [XmlIgnore]
        public bool PostSetupBreakpoint { get; set; }

        [XmlIgnore]
        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var localVariables = base.GetLocalVariables();
            // Return parameters are added before AddCollectionCountVariables runs, so collection
            // returns can get their count variables too.
            localVariables.AddRange(ReturnParameters);

            ActionVariableMeta.AddCollectionCountVariables(this, localVariables);
            return localVariables;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var varUsed = new List<VariableInUseLog>();

            foreach (var parameter in RequiredParameters)
            {
                // Caller arguments are checked first, and the base results are appended after
                // them.
                CheckVariableInUs(parameter.Parameter, variableName, MethodName, ref varUsed, newVariableName);
            }

            var fromBase = base.VariableNameIsInUse(variableName, newVariableName);

            varUsed.AddRange(fromBase);

            return varUsed;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var varUsed = new List<VariableInUseLog>();

            foreach (var parameter in RequiredParameters)
            {
                // An argument matches by its Parameter.Value, and each matching argument adds its
                // own log entry, so two arguments bound to the same id produce two entries.
                if (parameter.Parameter.Value == variableId)
                {
                    varUsed.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "RequiredParameters",
                        VariableValue = "Variable is targeted in " + DisplayName + " " + Name
                    });
                }
            }

            var fromBase = base.VariableIdInUse(variableId);

            varUsed.AddRange(fromBase);

            return varUsed;
        }

        public override SilverActionResult Validate()
        {
            var validationResult = base.Validate();

            // An empty MethodId yields this single error and skips all the argument checks below.
            if (string.IsNullOrEmpty(MethodId))
            {
                validationResult.Errors.Add(new Error($"MethodCalled does not have a method!", this.ActionId));
            }
            else
            {
                // A fire-and-forget call cannot hand values back, so any return parameter is an
                // error unless the caller waits.
                if (WaitForCompletion == false && ReturnParameters.Count > 0)
                {
                    validationResult.Errors.Add(new Error($"Method callers with return values must wait for completion.", this.ActionId));
                }

                foreach (var param in RequiredParameters)
                {
                    // Scalar types need a Parameter.Value, while complex types accept either a
                    // Value or a ParameterId; types not listed in either group are not checked.
                    switch (param.Type)
                    {
                        case ActionVariableTypes.Text:
                        case ActionVariableTypes.Number:
                        case ActionVariableTypes.Json:
                        case ActionVariableTypes.Xml:
                        case ActionVariableTypes.Html:
                            // Only arguments flagged IsRequired are checked here; the
                            // null-conditional keeps a missing Parameter from throwing.
                            if (param.IsRequired == true & param.Parameter?.Value == null)
                            {
                                validationResult.Errors.Add(new Error($"{param.Name} is a required parameter for method caller and is not filled!", this.ActionId));
                            }
                            break;
                        case ActionVariableTypes.TextArray:
                        case ActionVariableTypes.NumberArray:
                        case ActionVariableTypes.Data:
                        case ActionVariableTypes.File:
                        case ActionVariableTypes.OledbImage:
                        case ActionVariableTypes.FileCollection:
                        case ActionVariableTypes.DataRow:
                        case ActionVariableTypes.DataTable:
                        case ActionVariableTypes.Excel:
                        case ActionVariableTypes.Word:
                        case ActionVariableTypes.BusinessEntity:
                        case ActionVariableTypes.BusinessEntityList:
                        case ActionVariableTypes.BusinessEntityProperty:
                            // For these types the error is raised when both Value and ParameterId
                            // are empty, whether or not IsRequired is set.
                            if (string.IsNullOrEmpty(param.Parameter.Value) && string.IsNullOrEmpty(param.ParameterId))
                            {
                                validationResult.Errors.Add(new Error($"{param.Name} is a required parameter for method caller and is not filled!", this.ActionId));
                            }
                            break;
                    }
                }
            }

            return validationResult;
        }
    }
}
