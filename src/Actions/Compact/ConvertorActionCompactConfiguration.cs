/*
 * Compact settings for a convertor action: an input picked by type, file name, file type or alias,
 * an output type, and three optional groups for image, archive and PDF settings. The classes do
 * not tie OutputType to any group. Each group is nullable and set independently.
 * PostSetupBreakpoint and CancelOnError share their names with the members of
 * ISetupDepandantAction and ICancelOnErrorAction.
 */
namespace Silver.Models.Actions.Compact;

public sealed class ConvertorActionCompactConfiguration
{
    public ConvertorInputType InputType { get; set; }
    public string? FileName { get; set; }
    public string? FileType { get; set; }
    public string? InputAlias { get; set; }
    public ConvertorImageType ImageType { get; set; }
    public ConvertorOutputType OutputType { get; set; }
    public ConvertorImageCompactSettings? Image { get; set; }
    public ConvertorZipCompactSettings? Archive { get; set; }
    public ConvertorPdfCompactSettings? Pdf { get; set; }
    public bool PostSetupBreakpoint { get; set; }
    public bool CancelOnError { get; set; }
}

public sealed class ConvertorImageCompactSettings
{
    /// <summary>
    /// Defaults to 100 when not set.
    /// </summary>
    public int Quality { get; set; } = 100;
    public ActionCompactSizing? Height { get; set; }
    public ActionCompactSizing? Width { get; set; }
    public bool PreserveAspectRatio { get; set; }
    public Enums.ImageCompressPositioning Positioning { get; set; }
}

public sealed class ConvertorZipCompactSettings
{
    /// <summary>
    /// A free string rather than an enum, defaulting to "Zip".
    /// </summary>
    public string ArchiveType { get; set; } = "Zip";
    public List<ActionCompactParameterSpecification> Files { get; set; } = [];
}

public sealed class ConvertorPdfCompactSettings
{
    /// <summary>
    /// Empty by default, so a new instance lists no files to merge.
    /// </summary>
    public List<ActionCompactParameterSpecification> MergingFiles { get; set; } = [];
    public ActionCompactSizing? MarginTop { get; set; }
    public ActionCompactSizing? MarginLeft { get; set; }
    public ActionCompactSizing? MarginRight { get; set; }
    public ActionCompactSizing? MarginBottom { get; set; }
    public ConvertorOrientation Orientation { get; set; }
    public bool EnableJavascript { get; set; }
    public bool EnableHyperLink { get; set; }
    public string? PageSize { get; set; }
    public bool RenderOffline { get; set; }
    public ActionCompactParameterSpecification? Password { get; set; }
    public ActionCompactParameterSpecification? HtmlHeader { get; set; }
    public ActionCompactParameterSpecification? HtmlFooter { get; set; }
}

/// <summary>
/// Value defaults to 0 and Unit to "px", so a fresh instance with nothing set means 0px.
/// </summary>
public sealed class ActionCompactSizing
{
    public decimal Value { get; set; }
    public string Unit { get; set; } = "px";
}
