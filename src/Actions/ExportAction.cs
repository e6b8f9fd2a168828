/*
 * Defines a step that renders a named template into a result whose variable type and file type
 * follow the template's extension. XSLT templates (.xsl or .xslt), detected through IsXslt, take
 * their output type from XsltOutputFormat instead. Validate checks the folder, the extension and
 * the parameter bindings. It applies the unique-name check to both template kinds, but the
 * empty-value check only to non-XSLT templates. Rename and id queries scan TemplateParameters
 * before adding the base class's results.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Silver.Core;
using Silver.Models.SilverModels;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Silver.Models.Actions;
public class ExportAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult
{
    [JsonIgnore]
    public override string DisplayName { get; set; } = "Export";

    [HasIncomingVariable]
    public string TemplateName { get; set; }

    [UsesVariableName]
    [UsesVariableId]
    public SilverParameters TemplateParameters { get; set; } = new SilverParameters();



    public string FolderName { get; set; } = "Email";

    [EditorBrowsable(EditorBrowsableState.Never)]
    public ExportType ExportType { get; set; } = ExportType.String;

    public XsltOutputFormat XsltOutputFormat { get; set; } = XsltOutputFormat.Xml;

    [JsonIgnore]
    [XmlIgnore]
    public bool IsXslt
    {
        get
        {
            // Path.GetExtension returns null for a null name, so ?. keeps IsXslt false when no
            // template is set; lowercasing makes "Report.XSLT" count.
            var extension = Path.GetExtension(TemplateName)?.ToLowerInvariant();
            return extension == ".xslt" || extension == ".xsl";
        }
    }

    public bool PostSetupBreakpoint { get; set; }

    public bool CancelOnError { get; set; }

    public override List<ActionVariableMeta> GetLocalVariables()
    {
        var result = base.GetLocalVariables();

        // With no template, only the base variables are returned.
        if (!string.IsNullOrEmpty(TemplateName))
        {
            // The extension keeps its dot and is lowercased, e.g. "Sheet.XLSX" gives ".xlsx".
            var extension = Path.GetExtension(TemplateName).ToLowerInvariant();

            var actionVariableType = ActionVariableTypes.Text;

            // Contains("xls") catches ".xls" and ".xlsx" but not ".xsl"; spreadsheets, PDFs and
            // Word files all produce binary Data.
            if (extension.Contains("xls") ||
                extension.Contains("pdf") ||
                extension == ".docx" ||
                extension == ".dotx")
            {
                actionVariableType = ActionVariableTypes.Data;
            }

            if (extension == ".cshtml")
            {
                // The dot is dropped here, and the later Replace leaves "html" unchanged.
                extension = "html";
                actionVariableType = ActionVariableTypes.Html;
            }
            if (extension == ".json")
            {
                actionVariableType = ActionVariableTypes.Json;
            }
            if (extension == ".xml")
            {
                actionVariableType = ActionVariableTypes.Xml;
            }
            if (extension == ".dotx") extension = ".docx";
            // This check runs last and overrides the earlier choices: "t.xslt" with Json output
            // gives extension "json" and type Json, and any unmapped format gives Text.
            if (IsXslt)
            {
                extension = this.XsltOutputFormat.ToString().ToLowerInvariant();
                actionVariableType = this.XsltOutputFormat switch
                {
                    XsltOutputFormat.Xml => ActionVariableTypes.Xml,
                    XsltOutputFormat.Json => ActionVariableTypes.Json,
                    XsltOutputFormat.Html => ActionVariableTypes.Html,
                    _ => ActionVariableTypes.Text
                };
            }
            result.Add(new ActionVariableMeta(this, "TemplateExtension", "TemplateExtension", "TemplateExtension", ActionVariableTypes.Text));
            result.Add(new ActionVariableMeta(this, "TemplateName", "TemplateName", "TemplateName", ActionVariableTypes.Text));
            // For "report.dotx" this yields type Data, FileType "docx" and the variable name
            // "Data".
            result.Add(new ActionVariableMeta(this, "Result", actionVariableType.ToString(), "ExportResult", actionVariableType)
            {
                FileType = extension.Replace(".", ""),
                SourceAction = "ExportAction:" + Name,
                Variable = actionVariableType.ToString(),
                Type = actionVariableType
            });
        }

        return result;
    }

    /// <summary>
    /// Every check added here is a Warning, including a missing template, so none of them adds an
    /// Error to the base result.
    /// </summary>
    public override SilverActionResult Validate()
    {
        var result = base.Validate();

        if (string.IsNullOrWhiteSpace(FolderName))
            result.Errors.Add(new Warning("Template folder is required.", ActionId));

        // IsDefined rejects numeric values that have no matching enum member, such as an
        // out-of-range integer in stored JSON.
        if (IsXslt &&
            !Enum.IsDefined(typeof(XsltOutputFormat), XsltOutputFormat))
            result.Errors.Add(new Warning("Select a valid XSLT output format.", ActionId));

        // Names are grouped ordinally, so "A" and "a" are distinct, and ?? false lets a null
        // TemplateParameters or a null Parameters list pass.
        if (IsXslt && ((TemplateParameters?.Parameters?.Any(p => string.IsNullOrWhiteSpace(p.Name)) ?? false)
            || (TemplateParameters?.Parameters?.GroupBy(p => p.Name, StringComparer.Ordinal)
                .Any(g => g.Count() > 1) ?? false)))
            result.Errors.Add(new Warning(
                "XSLT parameter bindings must have unique nonempty names.",
                ActionId));

        if (string.IsNullOrEmpty(TemplateName))
        {
            result.Errors.Add(new Warning("Target is not selected!", ActionId));
        }
        else
        {
            var supportedExtensions = new[]
            {
                ".cshtml", ".html", ".json", ".xml",".docx",".dotx",".xlsx",
                ".xsl",".xslt"
            };

            // The extension is lowercased before the lookup, so ".DOCX" passes.
            if (!supportedExtensions.Contains(Path.GetExtension(TemplateName).ToLowerInvariant()))
                result.Errors.Add(new Warning(
                    "The selected export template extension is not supported.",
                    ActionId));
            if (!IsXslt && ((TemplateParameters?.Parameters?.Any(p => string.IsNullOrWhiteSpace(p.Name)) ?? false)
                || (TemplateParameters?.Parameters?.GroupBy(p => p.Name, StringComparer.Ordinal)
                    .Any(g => g.Count() > 1) ?? false)))
                result.Errors.Add(new Warning(
                    "Template parameter bindings must have unique nonempty names.",
                    ActionId));
            if (!IsXslt && TemplateParameters != null && TemplateParameters.Parameters.Count > 0)
            {
                // A parameter with an empty Value passes only if it is Constant and has an
                // IntValue, a DoubleValue or a DateTimeValue, e.g. Constant with IntValue 5
                // passes, while an IncomingVariables parameter with an empty Value warns.
                if (TemplateParameters.Parameters.Any(x =>
                {
                    if (string.IsNullOrEmpty(x.Value))
                    {
                        if (x.ParameterType == SilverParameterType.Constant)
                        {
                            if (x.IntValue != null || x.DoubleValue != null || x.DateTimeValue != null)
                            {
                                return false;
                            }

                            return true;
                        }
                        return true;
                    }
                    return false;
                }))
                {
                    result.Errors.Add(new Warning("There is empty value in parameters.!", ActionId));
                }
            }
        }

        return result;
    }

    public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
    {
        var result = new List<VariableInUseLog>();
        // Every parameter is scanned whatever its type, and each substring occurrence is replaced
        // when a new name is given.
        foreach (var parameters in TemplateParameters?.Parameters ?? new())
        {
            if (parameters.Value != null && parameters.Value.Contains(variableName))
            {
                if (newVariableName != null)
                {
                    parameters.Value = parameters.Value.Replace(variableName, newVariableName);
                }
                result.Add(new VariableInUseLog { Action = this, PropertyName = "TemplateParameters", VariableValue = parameters.Value });
            }
        }

        var fromBase = base.VariableNameIsInUse(variableName, newVariableName);
        result.AddRange(fromBase);
        return result;
    }

    public override List<VariableInUseLog> VariableIdInUse(string variableId)
    {
        var result = new List<VariableInUseLog>();
        // Only IncomingVariables parameters are compared, and each one that matches adds its own
        // entry, so two bindings to the same id give two entries.
        foreach (var parameters in (TemplateParameters?.Parameters ?? new()).Where(x => x.ParameterType == SilverParameterType.IncomingVariables))
        {
            if (parameters.Value == variableId)
            {
                result.Add(new VariableInUseLog { Action = this, PropertyName = "TemplateParameters", VariableValue = $"Variable is targeted in {DisplayName} {Name}" });
            }
        }

        var fromBase = base.VariableIdInUse(variableId);
        result.AddRange(fromBase);
        return result;
    }
}
