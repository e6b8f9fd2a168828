/*
 * A single tab page: a container filling 100% width and height, with header text that defaults to
 * "Tab Name" and optional icons before and after it.
 */
using Newtonsoft.Json;

namespace Silver.Models.Template;
public class TabContainer : BeContainer
{
    public override string GetCardTitle()
    {
        return "Tab";
    }

    /// <summary>
    /// Built from ControlId with a "TabItem" suffix and kept out of JSON because it can be rebuilt
    /// from ControlId.
    /// </summary>
    [JsonIgnore]
    public string TabId => this.ControlId + "TabItem";
    private string headerText = "Tab Name";
    private string beforeIcon;
    private string afterIcon;

    public string HeaderText
    {
        get { return headerText; }
        set
        {
            headerText = value;
            PropertyChange();
        }
    }
    public string BeforeIcon { get => beforeIcon; set { beforeIcon = value; PropertyChange(); } }
    public string AfterIcon { get => afterIcon; set { afterIcon = value; PropertyChange(); } }

    public TabContainer()
    {
        Style = new()
        {
            Width = new() { Type="%",Value=100} ,
            Height = new() { Type = "%", Value = 100 }
        };
        ContainerPlaceHolder = "Tab container";
        Controls = new();

    }
    /// <summary>
    /// The header text is omitted from output while it still equals the field default.
    /// </summary>
    public bool ShouldSerializeHeaderText() => HeaderText != "Tab Name";
}
