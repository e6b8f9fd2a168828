/*
 * A plain action whose only own member is its display name.
 */
using Newtonsoft.Json;

namespace Silver.Models.Actions
{
    public class RefreshAction:BaseAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Refresh";
    }
}
