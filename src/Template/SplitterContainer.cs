/*
 * Splitter layout built from a container whose children are side containers, each filling 100%
 * width and height by default. The parameterless constructor builds an empty splitter, while the
 * bool overload adds two sides labelled SizeA and SizeB and does not read its argument. Each side
 * carries size, min and max values plus resize and collapse flags. These are serialized only when
 * they differ from their defaults.
 */
namespace Silver.Models.Template;
public class SplitterContainer : BeContainer
{
    public override string GetCardTitle()
    {
        return "Splitter";
    }
    private bool isHorizontal;

    public bool IsHorizontal
    {
        get { return isHorizontal; }
        set
        {
            isHorizontal = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Built from ControlId with a "view" suffix, so it follows any change to ControlId.
    /// </summary>
    public string ViewId => this.ControlId + "view";

    public SplitterContainer()
    {
        ContainerPlaceHolder = "Splitter";
        Style = new()
        {
            Width = new()
            {
                Value = 100,
                Type = "%"
            },
            Height = new()
            {
                Value = 100,
                Type = "%"
            }
        };
        Controls = new();
    }

    /// <summary>
    /// Chaining to this() first applies the full-size style and the empty list before the two sides
    /// are added.
    /// </summary>
    public SplitterContainer(bool isNew) : this()
    {
        Controls.Add(new SplitterSideContainer { ContainerPlaceHolder = "SizeA" });
        Controls.Add(new SplitterSideContainer { ContainerPlaceHolder = "SizeB" });
    }

}

public class SplitterSideContainer : BeContainer
{
    public override string GetCardTitle()
    {
        return "Splitter Side";
    }
    private bool resizable = true;
    private bool collapsable = false;
    private Sizing size;
    private Sizing max;
    private Sizing min;

    public bool Resizable { get => resizable; set { resizable = value; PropertyChange(); } }
    public bool Collapsable { get => collapsable; set { collapsable = value; PropertyChange(); } }
    public Sizing Size { get => size; set => SetValue(ref size, value); }
    public Sizing Max { get => max; set => SetValue(ref max, value); }
    public Sizing Min { get => min; set => SetValue(ref min, value); }

    public SplitterSideContainer()
    {
        Size = new();
        Min = new();
        Max = new();
        Style = new()
        {
            Width = new()
            {
                Value = 100,
                Type = "%"
            },
            Height = new()
            {
                Value = 100,
                Type = "%"
            }
        };
        Controls = new();
    }
    /// <summary>
    /// Resizable defaults to true and Collapsable to false, so each is written only when set away
    /// from its default. Size, Min and Max are written only while they are nonzero or auto.
    /// </summary>
    public bool ShouldSerializeResizable() => !Resizable;
    public bool ShouldSerializeCollapsable() => Collapsable;
    public bool ShouldSerializeMax() => Max.HasActiveSize;
    public bool ShouldSerializeMin() => Min.HasActiveSize;
    public bool ShouldSerializeSize() => Size.HasActiveSize;


}
