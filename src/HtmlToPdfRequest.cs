/*
 * Carries an HTML-to-PDF request: a URL or HTML string plus orientation, margins, script and
 * hyperlink switches, and viewport size.
 */
namespace Silver.Models;

public class HtmlToPdfRequest
{
    public string Url { get; set; }
    public string HtmlString { get; set; }
    public bool IsLandscape { get; set; } = false;

    public float MarginAll { get; set; } = 25;
    /// <summary>
    /// Each side margin defaults to -1, while MarginAll defaults to 25.
    /// </summary>
    public float MarginLeft { get; set; } = -1;
    public float MarginRight { get; set; } = -1;
    public float MarginTop { get; set; } = -1;
    public float MarginBottom { get; set; } = -1;
    public bool EnableJavaScript { get; set; } = true;
    public bool EnableHyperLink { get; set; } = true;
    public int ViewPortWidth { get; set; } = 1024;
    public int ViewPortHeight { get; set; } = 0;
}
