/*
 * Debug settings for an action: a source mode (Manual by default), named starting values and
 * parameters.
 */
using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    public class ActionDebugConfiguration
    {
        public DebugSourceModes DebugSourceMode { get; set; } = DebugSourceModes.Manual;
        public Dictionary<string, object> StartingValues { get; set; } = new();
        public List<SilverParameter> Parameters { get; set; } = new();
    }
}
