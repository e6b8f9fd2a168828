using Newtonsoft.Json;

namespace Silver.Models.Actions
{
    /// <summary>
    /// A scheduled starting action; StartAt defaults to one minute after creation in local time.
    /// </summary>
    public class BackgroundAction : BaseAction, IStartingAction
    {
        public string AiSummary { get; set; }
        public BackgroundWorkerType WorkerType { get; set; }
        public BackgroundWorkerRecurrentTypes RecurrentType { get; set; }
        public int RecurrentValue { get; set; }
        public DateTime StartAt { get; set; } = DateTime.Now.AddMinutes(1);
        public DateTime? EndAt { get; set; }
        public int NumberOfTries { get; set; }

        /// <summary>
        /// hold all success runs of this background operation
        /// </summary>
        public List<DateTime> SuccessFullRuns { get; set; } = new();
        /// <summary>
        /// is this backgroundAction enabled
        /// </summary>
        public bool Published { get; set; }
        /// <summary>
        /// will the whole background worker stop if one goes wrong!
        /// </summary>
        public bool CancelOnError { get; set; }

        public string UserId { get; set; }
        /// <summary>
        /// All background actions can be placed in groups to isolate them
        /// </summary>
        public string GroupName { get; set; }

        [JsonIgnore] public override string DisplayName { get; set; } = "BackgroundAction";

        public ActionDebugConfiguration DebugConfiguration { get; set; }

        /// <summary>
        /// Adds NumberOfTries, StartAt and EndAt variables after the base ones. The StartAt
        /// variable is named "StartAT", so references to it must use that spelling.
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var variables = base.GetLocalVariables();
            variables.Add(new ActionVariableMeta(this, "NumberOfTries", "NumberOfTries", "NumberOfTries", ActionVariableTypes.Number));
            variables.Add(new ActionVariableMeta(this, "StartAT", "StartAt", "StartAt", ActionVariableTypes.DateTime));
            variables.Add(new ActionVariableMeta(this, "EndAt", "EndAt", "EndAt", ActionVariableTypes.DateTime));
            return variables;
        }

        public override Core.SilverActionResult Validate()
        {
            var result = base.Validate();
            // With EndAt set, an end time before the start time is an error; no end time passes.
            if (EndAt != null && EndAt.Value < StartAt)
            {
                result.Errors.Add(new Core.Error("Start time can not be higher than end time !", this.ActionId));
            }

            return result;
        }
    }
}
