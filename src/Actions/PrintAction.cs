/*
 * Action carrying only a display name, which JSON serialization skips.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel;

namespace Silver.Models.Actions
{
    public class PrintAction : BaseAction
    {
        [JsonIgnore] public override string DisplayName { get; set; } = "PrintAction";
    }
}
