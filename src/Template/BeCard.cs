/*
 * Container card that names a business entity, its id, its controller and its HTML content, and
 * hosts a changeable list of child card controls. Each scalar setter stores the value and then
 * calls PropertyChange. The Controls setter rewires collection-change handlers so that edits
 * inside the list are tracked as well. The constructor seeds an empty list and a style with a
 * minimum size of 150 by 100 pixels.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.Template;
public class BeCard : BaseCard, ICardContainer, ICardControl, IUiStyle
{
    [JsonIgnore]
    public bool AllowDrop { get; set; } = true;
    /// <summary>
    /// Id is a public field rather than a property, and each instance starts with its own new GUID
    /// string.
    /// </summary>
    public string Id = Guid.NewGuid().ToString();
    public string ContainerPlaceHolder { get; set; } = "Container";
    public bool AllowPaste { get; set; } = true;
    private string name;
    private string businessEntity;
    private ObservableCollection<ICardControl> controls;
    private UiStyleBase style;
    private string controllerName;
    private TemplateCardType cardType;
    private string htmlContent;
    private string businessEntityId;

    public BeCard()
    {
        Controls = [];
        Style = new()
        {
            MinWidth = new() { Type = "px", Value = 150 },
            MinHeight = new() { Type = "px", Value = 100 }
        };
    }

    public string Name
    {
        get { return name; }
        set
        {
            name = value;
            PropertyChange();
        }
    }

    public TemplateCardType CardType
    {
        get { return cardType; }
        set
        {
            cardType = value;
            PropertyChange();
        }
    }
    public string BusinessEntityId
    {
        get => businessEntityId;
        set
        {
            businessEntityId = value;
            PropertyChange();
        }
    }

    public string BusinessEntity
    {
        get { return businessEntity; }
        set
        {
            businessEntity = value;
            PropertyChange();
        }
    }

    public string ControllerName
    {
        get { return controllerName; }
        set
        {
            controllerName = value;
            PropertyChange();
        }
    }

    public string HtmlContent
    {
        get { return htmlContent; }
        set
        {
            htmlContent = value;
            PropertyChange();
        }
    }

    [XmlIgnore]
    public ObservableCollection<ICardControl> Controls
    {
        get { return controls; }
        set
        {
            // The old collection is unhooked first so that a replaced list stops reporting changes
            // into this card. A null value is swapped for an empty list, so Controls is not null
            // after the setter runs. MarkChanged then flags the card even when the same list is
            // assigned again.
            if (controls is not null)
                controls.CollectionChanged -= Property_CollectionChanged;
            controls = value ?? [];
            controls.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(controls);
            MarkChanged();
        }
    }

    public UiStyleBase Style { get => style; set => SetValue(ref style, value); }

    /// <summary>
    /// Serializers that follow the ShouldSerialize naming pattern skip Controls while the list is
    /// empty.
    /// </summary>
    public bool ShouldSerializeControls() => Controls is not null && Controls.Count > 0;
    public bool Expand { get; set; }
    public override string GetCardTitle()
    {
        return "BeCard";
    }
}
