/*
 * Holds the stored setup of one form field and the settings classes that can be attached to it.
 * InputAction reads InputType, IsRange, Name, Id and the settings object to decide which variables
 * the field outputs and what to validate. Each settings class fits one group of input types:
 * numeric, text, date, source-based (dropdown-like) and file upload.
 */
using Silver.Core;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class InputActionParameter
    {
        /// <summary>
        /// Each new instance gets a fresh GUID string. InputAction copies it into ParameterId to
        /// link variables to this field.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Class { get; set; } = "col";
        public string Name { get; set; }
        public bool IsRequired { get; set; }
        public SilverParameter PlaceHolder { get; set; } = new SilverParameter();
        public string PlaceHolderDisplay { get; set; }
        public SilverParameter Label { get; set; } = new SilverParameter();
        public string LabelDisplay { get; set; }
        public bool IsRange { get; set; }

        /// <summary>
        /// The attribute and the initializer both name Text. Keep them equal if the default
        /// changes.
        /// </summary>
        [DefaultValue(InputActionTypes.Text)]
        public InputActionTypes InputType { get; set; } = InputActionTypes.Text;
        public SilverParameter PredefinedValue { get; set; } = new SilverParameter();

        public bool ReadOnly { get; set; }
        /// <summary>
        /// The concrete type is expected to match InputType. InputAction tests it with "as" and
        /// "is", so for example a Dropdown that carries FileUploadInputSettings counts as
        /// single-select.
        /// </summary>
        public IInputSettings InputSettings { get; set; }

        public object InputValue { get; set; }
        public string StringValue { get; set; }
        public int IntValue { get; set; }
        public decimal DecimalValue { get; set; }
        public DateTime DateTimeValue { get; set; }
    }

    public class InputNumericSettings : IInputSettings
    {
        public SilverParameter Min { get; set; } = new SilverParameter();
        public bool UseDynamicMin { get; set; }
        public SilverParameter Max { get; set; } = new SilverParameter();
        public bool UseDynamicMax { get; set; }
        public string Format { get; set; }
        public double IncrementNumber { get; set; } = 1;
        public bool IsCurrency { get; set; } = false;
        public bool ShowSpinner { get; set; }
        public int DecimalPlace { get; set; }


    }
    public class InputTextSettings : IInputSettings
    {
        public int MaxLength { get; set; } = 0;
        public string MaskedFormat { get; set; }
        public string ExpressionValidation { get; set; }
        public string ExpressionValidationMessage { get; set; }
        /// <summary>
        /// May be null. InputAction.Validate tolerates null and warns once per field about empty
        /// expressions.
        /// </summary>
        public List<ExpressionValidation> ExpressionValidations { get; set; }
        public List<string> RichtextEditorToolbar { get; set; } = new List<string>();
    }
    public class ExpressionValidation
    {
        public string Expression { get; set; }
        public string ErrorMessage { get; set; }
    }
    public class DateInputSettings : IInputSettings
    {
        public SilverParameter Min { get; set; } = new SilverParameter();
        public SilverParameter Max { get; set; } = new SilverParameter();
        public bool UseDynamicMinimumDate { get; set; }
        public bool UseDynamicMaximumDate { get; set; }
        public bool AllowEdit { get; set; }
        public bool ShowWeekNumber { get; set; }
    }
    /// <summary>
    /// IsMultiSelect switches the field's output from one Text variable to a TextArray.
    /// TargetVariable holds a variable id compared exactly in InputAction.VariableIdInUse.
    /// </summary>
    public class SourceBaseSettings : IInputSettings
    {
        public InputSourceType SourceType { get; set; }
        public bool IsMultiSelect { get; set; }
        public bool EnableVirtualization { get; set; } = false;
        public bool AllowFilering { get; set; } = false;
        public bool AllowCustomValue { get; set; } = false;
        public Dictionary<string, string> OptionsList { get; set; }
        [UsesVariableId]
        public string TargetVariable { get; set; }
        [UsesLookupColumn]
        public string DataTableIdColumn { get; set; }
        [UsesLookupColumn]
        public string DataTableTextColumn { get; set; }
        [UsesLookupName]
        public string LookupName { get; set; }
        /// <summary>
        /// Null means no incoming type is chosen, which skips the DataTable column checks in
        /// InputAction.Validate.
        /// </summary>
        public ActionVariableTypes? IncomingVariableType { get; set; }
    }
    public class FileUploadInputSettings : IInputSettings
    {
        public string FileExtensions { get; set; } = "";
        public int FileSize { get; set; }
        /// <summary>
        /// When true, the field outputs one FileCollection variable instead of a Data and File
        /// pair.
        /// </summary>
        public bool AllowMultipleFiles { get; set; }
    }
}
