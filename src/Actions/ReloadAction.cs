/*
 * An ending action that adds only its Reload display name.
 */
using Newtonsoft.Json;

namespace Silver.Models.Actions
{
    public class ReloadAction : BaseAction, IEndingAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Reload";
    }
}
