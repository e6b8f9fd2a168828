/*
 * Settings for generating a PDF from a URL or HTML string. They add a password, an HTML header and
 * footer, an offline mode and a choice of rendering engine to the orientation, margin and viewport
 * options.
 */
namespace Silver.Models.ViewModels.Utils;

public class PdfGeneratorSettings
{
    public string Url { get; set; }
    public string HtmlString { get; set; }
    public string Password { get; set; }
    public string HtmlFooter { get; set; }
    public string HtmlHeader { get; set; }
    public bool IsLandscape { get; set; } = false;

    /// <summary>
    /// MarginAll defaults to 3, while each side margin defaults to -1.
    /// </summary>
    public float MarginAll { get; set; } = 3;
    public float MarginLeft { get; set; } = -1;
    public float MarginRight { get; set; } = -1;
    public float MarginTop { get; set; } = -1;
    public float MarginBottom { get; set; } = -1;
    public bool EnableJavaScript { get; set; } = true;
    public bool EnableHyperLink { get; set; } = true;
    public int ViewPortWidth { get; set; } = 1024;
    public int ViewPortHeight { get; set; } = 0;

    public bool OfflineMode { get; set; } = false;

    /// <summary>
    /// Engine is a public field rather than a property, and it defaults to Webkit.
    /// </summary>
    public RenderingEngine Engine = RenderingEngine.Webkit;
    public enum RenderingEngine
    {
        Blink, Webkit
    }
}
