/*
 * Models a scheduled starting action: its properties hold the worker type, start time, optional
 * end time, recurrence interval, try count and flags, and GetLocalVariables publishes six of its
 * values as typed variables that later actions can reference. The EventActionRecurrentTypes enum
 * lists recurrence units from minute to year.
 */
using Newtonsoft.Json;
using Silver.Core;
using System;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class BackgroundWorker : BaseAction, IStartingAction
    {
        /// <summary>
        /// Json.NET neither writes nor reads this property, so a deserialized instance keeps the
        /// "BackgroundWorker" initializer value.
        /// </summary>
        [JsonIgnore]
        public override string DisplayName { get; set; } = "BackgroundWorker";

        public BackgroundWorkerType WorkerType { get; set; }
        public TimeSpan RecurrentTimespan { get; set; }

        /// <summary>
        /// The date time in UTC in which the event action should start running
        /// </summary>
        public DateTime StartAt { get; set; }

        /// <summary>
        /// An optional date time in UTC defining when the action should end.
        /// </summary>
        public DateTime? EndAt { get; set; }

        public int NumberOfTries { get; set; }

        public bool Published { get; set; }
        public bool CancelOnError { get; set; }
        public string AiSummary { get; set; }
        public string GroupName { get; set; }
        public ActionDebugConfiguration DebugConfiguration { get; set; }

        #region Methods
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            // Builds a new list on each call. Every entry's SourceAction is "EventAction:"
            // followed by this action's Name, so an action named "Nightly" yields
            // "EventAction:Nightly".
            var variables = new List<ActionVariableMeta>();

            variables.Add(new ActionVariableMeta() { Name = "Name", SourceAction = "EventAction:" + this.Name, Variable = "Name", Type = ActionVariableTypes.Text });
            variables.Add(new ActionVariableMeta() { Name = "Description", SourceAction = "EventAction:" + this.Name, Variable = "Description", Type = ActionVariableTypes.Text });
            variables.Add(new ActionVariableMeta() { Name = "BackgroundWorkerType", SourceAction = "EventAction:" + this.Name, Variable = "BackgroundWorkerType", Type = ActionVariableTypes.Text });
            variables.Add(new ActionVariableMeta() { Name = "NumberOfTries", SourceAction = "EventAction:" + this.Name, Variable = "NumberOfTries", Type = ActionVariableTypes.Number });
            variables.Add(new ActionVariableMeta() { Name = "StartAT", SourceAction = "EventAction:" + this.Name, Variable = "StartAt", Type = ActionVariableTypes.DateTime });
            variables.Add(new ActionVariableMeta() { Name = "EndAt", SourceAction = "EventAction:" + this.Name, Variable = "EndAt", Type = ActionVariableTypes.DateTime });

            return variables;
        }
        #endregion
    }
    /// <summary>
    /// The explicit numbers keep stored values fixed if members are reordered, because Newtonsoft
    /// serializes enums as numbers by default.
    /// </summary>
    public enum EventActionRecurrentTypes
    {
        Minute = 0,
        Hour = 1,
        Day = 2,
        Week = 3,
        Month = 4,
        Year = 5
    }
}
