/*
 * Compact export settings naming a template, its parameters, an export type and an XSLT output
 * format. FolderName defaults to "Email" and XsltOutputFormat to Xml when not set.
 */
namespace Silver.Models.Actions.Compact;

public sealed class ExportActionCompactConfiguration
{
    public string? TemplateName { get; set; }
    public List<ActionCompactParameterSpecification> Parameters { get; set; } = [];
    public ExportType Type { get; set; }
    public XsltOutputFormat XsltOutputFormat { get; set; } = XsltOutputFormat.Xml;
    public string FolderName { get; set; } = "Email";
    public bool PostSetupBreakpoint { get; set; }
    public bool CancelOnError { get; set; }
}
