/*
 * Describes, for an input form step, the variables each configured field produces, where the step
 * refers to other variables, and which setup problems it reports. GetLocalVariables starts from
 * the base list, adds one or more variables for each entry of InputParameters according to its
 * InputType and settings, then adds collection-count variables. VariableNameIsInUse and
 * VariableIdInUse collect this action's matches first and append the base class's matches after
 * them. Validate adds its warnings and errors to the result returned by base.Validate. Each
 * field's InputSettings is read through type checks, so a missing or mismatched settings object is
 * treated as absent.
 */
using Silver.Core;
using Silver.Models.Actions.Graph;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class InputAction : ConfirmAction,IUserInteractive, ICancelOnErrorAction, IActionExecutionResult
    {
        /// <summary>
        /// Newtonsoft.Json does not write this value, so an instance always reports the
        /// initializer's "Input". The value also appears in the messages built by VariableIdInUse.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public override string DisplayName { get; set; } = "Input";
        public SilverParameter Label { get; set; } = new SilverParameter();
        public string LabelDisplay { get; set; }

        public string Class { get; set; }

        /// <summary>
        /// The list order sets the order of the variables added by GetLocalVariables and of the
        /// validation messages.
        /// </summary>
        public List<InputActionParameter> InputParameters { get; set; } = new List<InputActionParameter>();

        public bool CancelOnError { get; set; }

        /// <summary>
        /// Each field adds variables whose name arguments come from its Name, with a type chosen by
        /// InputType, and every variable carries this ActionId as Source and the field's Id as
        /// ParameterId. An InputType with no case here adds nothing. For example, an Integer field
        /// named Age with IsRange set adds two Number variables, "NewVariable" and
        /// "NewVariableEnd", and the second one is tagged Variable = "Range".
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var result = base.GetLocalVariables();
            foreach (var input in InputParameters)
            {
                switch (input.InputType)
                {
                    // Label fields are listed with the editable text types, so they also produce a
                    // Text variable.
                    case InputActionTypes.Label:
                    case InputActionTypes.Text:
                    case InputActionTypes.Email:
                    case InputActionTypes.MaskedText:
                    case InputActionTypes.Password:
                    case InputActionTypes.RichText:
                    case InputActionTypes.ColorPicker:
                    case InputActionTypes.ColorPickerTextBox:
                    case InputActionTypes.IconPicker:
                    case InputActionTypes.IconPickerTextBox:
                        result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.Text) { Source = this.ActionId, ParameterId = input.Id });
                        break;
                    case InputActionTypes.Integer:
                    case InputActionTypes.Decimal:
                        result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.Number) { Source = this.ActionId, ParameterId = input.Id });
                        // The range end shares the field's ParameterId, so both variables trace
                        // back to the same input.
                        if (input.IsRange)
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariableEnd", input.Name, ActionVariableTypes.Number) { Source = this.ActionId, Variable = "Range", ParameterId = input.Id });
                        }
                        break;
                    case InputActionTypes.DateTime:
                        result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.DateTime) { Source = this.ActionId, ParameterId = input.Id });
                        if (input.IsRange)
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariableEnd", input.Name, ActionVariableTypes.DateTime) { Source = this.ActionId, Variable = "Range", ParameterId = input.Id });
                        }
                        break;
                    case InputActionTypes.Checkbox:
                    case InputActionTypes.Switch:
                        result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.Boolean) { Source = this.ActionId, ParameterId = input.Id });
                        break;
                    case InputActionTypes.File:
                        // Null or non-file settings fall into the else branch. A single-file field
                        // yields both a Data and a File variable, and a multiple-file field yields
                        // only one FileCollection variable.
                        var fileSettings = input.InputSettings as FileUploadInputSettings;
                        if (fileSettings != null && fileSettings.AllowMultipleFiles)
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.FileCollection) { Source = this.ActionId, ParameterId = input.Id });
                        }
                        else
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.Data)  { Source = this.ActionId, ParameterId = input.Id });
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.File)  { Source = this.ActionId, ParameterId = input.Id });
                        }
                        break;
                    case InputActionTypes.Tags:
                    case InputActionTypes.Dropdown:
                    case InputActionTypes.Combobox:
                        // Missing or non-source settings count as single-select, so the input
                        // yields one Text variable.
                        var dropDown = input.InputSettings as SourceBaseSettings;
                        if (dropDown != null && dropDown.IsMultiSelect)
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.TextArray) { Source = this.ActionId, ParameterId = input.Id });
                        }
                        else
                        {
                            result.Add(new ActionVariableMeta(this, input.Name, "NewVariable", input.Name, ActionVariableTypes.Text) { Source = this.ActionId, ParameterId = input.Id });
                        }
                        break;                                
                }
            }
            // Runs after the loop so that it receives every variable added above, including
            // FileCollection and TextArray entries.
            ActionVariableMeta.AddCollectionCountVariables(this, result);
            return result;
        }


        /// <summary>
        /// For each field, the Label, PredefinedValue and PlaceHolder parameters are checked, plus
        /// Min and Max when the settings are numeric or date settings. Text, source and file
        /// settings are not searched by name. newVariableName is passed through unchanged to every
        /// check and to the base call.
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();
            // The action-level Label is checked once, whatever the number of inputs.
            CheckVariableInUs(this.Label, variableName, "Name", ref result, newVariableName);
            foreach (var input in InputParameters)
            {
                CheckVariableInUs(input.Label, variableName, "Name", ref result, newVariableName);
                CheckVariableInUs(input.PredefinedValue, variableName, "Name", ref result, newVariableName);
                CheckVariableInUs(input.PlaceHolder, variableName, "Name", ref result, newVariableName);
                // The numeric and date settings classes are unrelated types, so at most one of
                // these two blocks runs for a given field.
                if(input.InputSettings is InputNumericSettings numericSettings)
                {
                    CheckVariableInUs(numericSettings.Min, variableName, "Name", ref result, newVariableName);
                    CheckVariableInUs(numericSettings.Max, variableName, "Name", ref result, newVariableName);
                }
                if (input.InputSettings is DateInputSettings dateInputSettings)
                {
                    CheckVariableInUs(dateInputSettings.Max, variableName, "Name", ref result, newVariableName);
                    CheckVariableInUs(dateInputSettings.Min, variableName, "Name", ref result, newVariableName);
                }
            }

            var resultBase = base.VariableNameIsInUse(variableName, newVariableName);
            result.AddRange(resultBase);
            return result;
        }
        /// <summary>
        /// Only source-based settings hold a variable id, in TargetVariable. The match is an exact,
        /// case-sensitive string comparison, and each matching field adds one log entry.
        /// </summary>
        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var result = new List<VariableInUseLog>();
            foreach (var input in InputParameters)
            {
                if(input.InputSettings is SourceBaseSettings sourceSettings)
                {
                    if(sourceSettings.TargetVariable == variableId)
                    {
                        result.Add(new VariableInUseLog()
                        {
                            Action = this,
                            PropertyName = "TargetVariable",
                            VariableValue ="Variable is targeted in " + DisplayName+" "+this.Name
                        });
                    }
                }
            }

            var resultBase = base.VariableIdInUse(variableId);
            result.AddRange(resultBase);
            return result;
        }

        /// <summary>
        /// Warnings and errors both go into results.Errors. The Security checks read PlaceHolder,
        /// Label and PredefinedValue directly, so these must be non-null, as the
        /// InputActionParameter initializers make them. Each check runs per field, so one field can
        /// add several messages.
        /// </summary>
        public override SilverActionResult Validate()
        {
            var results = base.Validate();
            foreach (var input in InputParameters)
            {
                if(input.PlaceHolder.ParameterType == SilverParameterType.Security)
                {
                    if (string.IsNullOrEmpty(input.PlaceHolder.Value))
                    {
                        results.Errors.Add(new Core.Warning($"PlaceHolder on {input.Name} is set to security but no property is selected. The placeholder value will be ignored!", this.ActionId));                        
                    }
                }
                if (input.Label.ParameterType == SilverParameterType.Security)
                {
                    if (string.IsNullOrEmpty(input.Label.Value))
                    {
                        results.Errors.Add(new Core.Warning($"Label on {input.Name} is set to security but no property is selected. The Label value will be ignored!", this.ActionId));                        
                    }
                }
                if (input.PredefinedValue.ParameterType == SilverParameterType.Security)
                {
                    if (string.IsNullOrEmpty(input.PredefinedValue.Value))
                    {
                        results.Errors.Add(new Core.Warning($"Predefined Value on {input.Name} is set to security but no property is selected. The Predefined value will be ignored!", this.ActionId));                        
                    }
                }
                if(input.InputSettings is InputTextSettings inputTextSettings)
                {
                    // A null ExpressionValidations list is skipped. Any number of empty
                    // expressions on one field gives a single warning.
                    if (inputTextSettings.ExpressionValidations != null && inputTextSettings.ExpressionValidations.Any(X => string.IsNullOrEmpty(X.Expression)))
                    {
                        results.Errors.Add(new Core.Warning($"Expression found on {input.Name} that is empty. it will be ignored during validation", this.ActionId));
                    }
                }
                if (input.InputSettings is SourceBaseSettings sourceSetting)
                {
                    // Only IncomingVariable sources are checked. The column checks run only when
                    // IncomingVariableType is DataTable, so a null type skips them. For example, a
                    // DataTable source with neither column set adds two errors, plus a third if
                    // TargetVariable is also empty.
                    if (sourceSetting.SourceType == InputSourceType.IncomingVariable)
                    {                        
                        if (string.IsNullOrEmpty(sourceSetting.TargetVariable))
                        {                            
                            results.Errors.Add(new Core.Error($"Unset incoming source found:{input.Name} does not have any incoming variable for it's source", this.ActionId));
                        }
                        if(sourceSetting.IncomingVariableType == ActionVariableTypes.DataTable)
                        {
                            if (string.IsNullOrEmpty(sourceSetting.DataTableIdColumn))
                            {                                
                                results.Errors.Add(new Core.Error($"Unset datatable id column found:{input.Name} does not have any datatable id column set for it's source", this.ActionId));
                            }
                            if (string.IsNullOrEmpty(sourceSetting.DataTableTextColumn))
                            {                                
                                results.Errors.Add(new Core.Error($"Unset datatable text column found:{input.Name} does not have any datatable text column set for it's source", this.ActionId));
                            }
                        }                        
                    }
                }
            }
            return results;
        }
    }
}
