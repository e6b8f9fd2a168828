/*
 * Base for card components: records the runtime class name as Type, which is excluded from JSON,
 * and exposes a GUID ControlId whose string form is Id.
 */
using Silver.Models.EditModel;
using Newtonsoft.Json;

namespace Silver.Models.Template;

public class BaseCard : BaseComponentEditModel, ICardControl
{
    public BaseCard()
    {
        // GetType returns the most derived class, so a subclass instance records its own name.
        Type = GetType().Name;
    }

    [JsonIgnore]
    public string Type { get; init; }


    public string Id
    {
        get => ControlId.ToString();
    }

    public Guid ControlId { get; set; } = Guid.NewGuid();

    public virtual string GetCardTitle()
    {
        return "BaseCard";
    }
}
