/*
 * Generic container card that holds an observable list of child card controls and a UI style; the
 * link, splitter and tab containers build on it. The Controls setter moves the change handlers to
 * the new list and replaces null with an empty list. Serialization skips Controls while it is
 * empty and skips Style while none of its items is active.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.Template;
public class BeContainer : BaseCard, ICardContainer, ICardControl, IUiStyle
{
    public override string GetCardTitle()
    {
        return "Container";
    }
    [JsonIgnore]
    public bool AllowDrop { get; set; } = true;

    public string ContainerPlaceHolder { get; set; } = "Container";
    public bool AllowPaste { get; set; } = true;
    private ObservableCollection<ICardControl> controls;
    private UiStyleBase style;

    public ObservableCollection<ICardControl> Controls
    {
        get { return controls; }
        set
        {
            if (controls is not null)
                controls.CollectionChanged -= Property_CollectionChanged;
            controls = value ?? [];
            controls.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(controls);
            MarkChanged();
        }
    }

    public UiStyleBase Style { get => style; set => SetValue(ref style, value); }
    public string? PlaceHolder { get; set; }
    public bool Expand { get; set; }

    public BeContainer()
    {
        // The container starts with an empty style. Derived containers overwrite it in their own
        // constructors, which run after this one.
        Style = new()
        {
        };
        Controls = new ObservableCollection<ICardControl>();
    }
    public bool ShouldSerializeControls() => Controls.Count > 0;
    public bool ShouldSerializeStyle() => Style.HasActiveItem;
}
