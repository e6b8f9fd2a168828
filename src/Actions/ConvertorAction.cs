/*
 * Converts either an incoming variable's data or a set of files into another form. OutputType
 * picks the output kind, with separate settings for images, zip archives and PDFs. Setting
 * FileName, FileType, VariableName or VariableId raises PropertyChange. The action publishes the
 * converted data and its data type as local variables. It answers variable-name and variable-id
 * usage checks, and when a new name is given it rewrites the references in its own fields and
 * settings.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.Enums;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class ConvertorAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction
    {
        private string fileName;
        private string fileType;
        private string variableName;
        private string variableId;

        [JsonIgnore] public override string DisplayName { get; set; } = "Convertor";
        public ConvertorInputType InputType { get; set; } = ConvertorInputType.Variable;

        public string FileName
        {
            get => fileName;
            set
            {
                fileName = value;
                PropertyChange();
            }
        }

        public string FileType
        {
            get => fileType;
            set
            {
                fileType = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// VariableNameIsInUse scans this text with a substring match and rewrites it in place when
        /// a variable is renamed.
        /// </summary>
        [IsIncomingVariable, UsesVariableName]
        public string VariableName
        {
            get => variableName;
            set
            {
                variableName = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// VariableIdInUse compares this by exact equality, and Validate requires it.
        /// </summary>
        [UsesVariableId]
        public string VariableId
        {
            get => variableId;
            set
            {
                variableId = value;
                PropertyChange();
            }
        }

        public ConvertorImageType ImageType { get; set; }
        public ConvertorOutputType OutputType { get; set; }
        public ConvertorImageSettings ImageSettings { get; set; }
        public ConvertorZipSettings ZipSettings { get; set; }
        public ConvertorPdfSettings PdfSettings { get; set; }
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }

        /// <summary>
        /// Two entries are added after the base list. The first is the converted file data, typed
        /// as Data and carrying FileType as it stands when this runs. The second is a text entry
        /// for the data type.
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var result = base.GetLocalVariables();
            result.Add(new ActionVariableMeta(this, "ConvertedResult", "FileData", "FileData", ActionVariableTypes.Data) { RequiresType = true, FileType = FileType });
            result.Add(new ActionVariableMeta(this, "ConvertedResultDataType", "DataType", "DataType", ActionVariableTypes.Text));
            return result;
        }
        /// <summary>
        /// Collects every place that mentions variableName. When newVariableName is given, those
        /// mentions are rewritten before they are logged.
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var variablesInUse = new List<VariableInUseLog>();
            if (VariableName != null)
            {
                // This is a substring match, so searching for "Customer" also hits "CustomerName".
                // With newVariableName "Client" the field becomes "ClientName", and that rewritten
                // value is what gets logged.
                if (VariableName.Contains(variableName))
                {
                    if (newVariableName != null) VariableName = VariableName.Replace(variableName, newVariableName);
                    variablesInUse.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = nameof(VariableName),
                        VariableValue = VariableName
                    });
                }
            }

            if (ZipSettings != null)
            {
                if (ZipSettings.Files != null)
                {
                    // Only zip file parameters whose value contains the name are passed to
                    // CheckVariableInUs, with one call per matching parameter.
                    foreach (var file in ZipSettings.Files.Parameters.Where(x => x.Value != null && x.Value.Contains(variableName)))
                    {
                        CheckVariableInUs(file, variableName, nameof(ZipSettings.Files), ref variablesInUse, newVariableName);
                    }
                }
            }

            if (PdfSettings != null)
            {
                // Each of the three PDF parameters is passed to CheckVariableInUs under its own
                // property name.
                CheckVariableInUs(PdfSettings.Password, variableName, nameof(PdfSettings.Password), ref variablesInUse, newVariableName);
                CheckVariableInUs(PdfSettings.HtmlHeader, variableName, nameof(PdfSettings.HtmlHeader), ref variablesInUse, newVariableName);
                CheckVariableInUs(PdfSettings.HtmlFooter, variableName, nameof(PdfSettings.HtmlFooter), ref variablesInUse, newVariableName);
            }





            // Base results are appended after this class's own entries.
            var nestedResult = base.VariableNameIsInUse(variableName, newVariableName);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }
        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var variablesInUse = new List<VariableInUseLog>();
            // An exact id match adds at most one entry from this class.
            if (VariableId == variableId)
            {
                variablesInUse.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = nameof(VariableId),
                    VariableValue = $"Variable is targeted in {DisplayName} {Name}"
                });
            }

            var nestedResult = base.VariableIdInUse(variableId);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }
        public override SilverActionResult Validate()
        {
            var validation = base.Validate();
            // A missing source id is an Error whatever the output type.
            if (string.IsNullOrEmpty(VariableId)) validation.Errors.Add(new Error("No incoming variable is selectd for convertion!", ActionId));
            // Compressed output needs a non-empty files list, and VariableName is not checked.
            // Every other output type needs VariableName instead.
            if (OutputType == ConvertorOutputType.Compressed)
            {
                if (ZipSettings?.Files == null || ZipSettings.Files.Parameters == null || ZipSettings.Files.Parameters.Count == 0)
                {
                    validation.Errors.Add(new Warning("No file is selected to compress!", ActionId));
                }
                // This also fires when ZipSettings itself is null, because the null-conditional
                // then yields null. New settings start with "Zip", so it does not fire for them.
                if (string.IsNullOrEmpty(ZipSettings?.ArchiveType)) validation.Errors.Add(new Warning("Archive type is not selected. zip will be the default type of compression !", ActionId));
            }
            else
            {
                if (string.IsNullOrEmpty(VariableName)) validation.Errors.Add(new Warning("No data is selected to convert!", ActionId));
            }

            return validation;
        }
    }
}
