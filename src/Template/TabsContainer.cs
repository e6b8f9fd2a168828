/*
 * Tab strip container with animation, header placement and overflow settings, each of which raises
 * PropertyChange when set. The defaults come from field initializers and from the first entries of
 * HeaderPlacements and ShowMoreStyles. Each ShouldSerialize method drops a setting while it still
 * equals that default. The bool constructor adds one TabContainer so that a new strip starts with
 * a tab.
 */
using Newtonsoft.Json;

namespace Silver.Models.Template;
public class TabsContainer : BeContainer
{
    public override string GetCardTitle()
    {
        return "Tabs";
    }

    private int animationNextDuration = 150;
    private int animationPreviousDuration = 150;
    private string animationNextEffect = "FadeIn";
    private string animationPreviousEffect = "FadeIn";
    /// <summary>
    /// These initializers read the static arrays, so the first entries, Top and Scrollable, become
    /// the defaults. Reordering the arrays would change these defaults but not the literals
    /// compared in ShouldSerializeHeaderPlacement and ShouldSerializeShowMoreStyle.
    /// </summary>
    private string headerPlacement = HeaderPlacements[0];
    private string showMoreStyle = ShowMoreStyles[0];
    private bool headersResponsive = true;

    public string AnimationNextEffect { get => animationNextEffect; set { animationNextEffect = value; PropertyChange(); } }
    public string AnimationPreviousEffect { get => animationPreviousEffect; set { animationPreviousEffect = value; PropertyChange(); } }
    public int AnimationNextDuration { get => animationNextDuration; set { animationNextDuration = value; PropertyChange(); } }
    public int AnimationPreviousDuration { get => animationPreviousDuration; set { animationPreviousDuration = value; PropertyChange(); } }
    public string HeaderPlacement { get => headerPlacement; set { headerPlacement = value; PropertyChange(); } }
    public bool HeadersResponsive { get => headersResponsive; set { headersResponsive = value; PropertyChange(); } }
    public string ShowMoreStyle { get => showMoreStyle; set { showMoreStyle = value; PropertyChange(); } }


    /// <summary>
    /// Fixed option lists, rebuilt as new arrays on each read.
    /// </summary>
    [JsonIgnore]
    public static string[] HeaderPlacements { get => ["Top", "Bottom", "Left", "Right"]; }
    [JsonIgnore]
    public static string[] ShowMoreStyles { get => ["Scrollable", "Popup"]; }

    public TabsContainer()
    {
        Style = new()
        {
            Width = new() { Type = "%", Value = 100 },
            Height = new() { Type = "%", Value = 100 }
        };
        Controls = new();
    }

    public TabsContainer(bool isNew) : this()
    {
        Controls.Add(new TabContainer());
    }
    /// <summary>
    /// Durations default to 150 and effects to FadeIn, and each check compares against those
    /// literal values.
    /// </summary>
    public bool ShouldSerializeAnimationNextEffect() => AnimationNextEffect != "FadeIn";
    public bool ShouldSerializeAnimationPreviousEffect() => AnimationPreviousEffect != "FadeIn";
    public bool ShouldSerializeAnimationNextDuration() => AnimationNextDuration != 150;
    public bool ShouldSerializeAnimationPreviousDuration() => AnimationPreviousDuration != 150;
    public bool ShouldSerializeHeaderPlacement() => HeaderPlacement != "Top";
    public bool ShouldSerializeHeadersResponsive() => !HeadersResponsive;
    public bool ShouldSerializeShowMoreStyle() => ShowMoreStyle != "Scrollable";

}
