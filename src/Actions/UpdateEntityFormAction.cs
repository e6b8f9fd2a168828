/*
 * Models a user-facing form that updates one business entity, with a second follow-up action and
 * labels for its two exits. Like the non-form update action, it publishes target name, identifier
 * and result entity variables, refreshes the result's SourceAction on rename, and requires both a
 * target and an identifier. Its name-usage check, however, covers only the identifier before
 * deferring to the base class.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class UpdateEntityFormAction : BaseAction, IUserInteractive, IEntityAction, IDoubleExitAction, IEntityFormAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Update Entity Form";
        public object PreRunResult { get; set; }
        public bool SuppressNotification { get; set; }
        public bool SuppressError { get; set; }
        [UsesVariableName]
        public string TargetName { get; set; }
        public string TargetId { get; set; }

        /// <summary>
        /// Starts as true; a deserialized action keeps true unless its data sets the value.
        /// </summary>
        public bool UpsertOnConfirm { get; set; } = true;
        [UsesVariableName]
        public SilverParameter TargetIdentifier { get; set; } = new SilverParameter();
        [UsesVariableName]
        [UsesVariableId]
        public SilverParameters UpdateParameters { get; set; } = new SilverParameters();

        public IAction SecondAction { get; set; }
        /// <summary>
        /// Both exit labels start with default text that can be overwritten per action.
        /// </summary>
        public string FirstActionLabel { get; set; } = "On Submit";
        public string SecondActionLabel { get; set; } = "On Cancel";
        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var ret = base.GetLocalVariables();
            ret.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
            ret.Add(new ActionVariableMeta(this, "TargetIdentifier", "TargetIdentifier", "TargetIdentifier", ActionVariableTypes.Text));
            // Same result entry as the non-form update: the origin is stored as Name:TargetName,
            // for example Form1:Order.
            ret.Add(new ActionVariableMeta(this, "Result", "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity) { BusinessEntityName = TargetName, BusinessEntityValue = TargetName, Source = TargetName, SourceAction = $"{Name}:{TargetName}" });

            return ret;
        }

        /// <summary>
        /// Must follow base.SetName so the rebuilt Name:TargetName uses the updated name; only
        /// entries whose Variable starts with BusinessEntity are touched.
        /// </summary>
        public override void SetName(string newName)
        {
            base.SetName(newName);
            foreach (var item in OutgoingVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                item.SourceAction = $"{Name}:{TargetName}";
            }

            foreach (var item in OutgoingCascadedVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                item.SourceAction = $"{Name}:{TargetName}";
            }
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();

            // UpdateParameters are not scanned here; only TargetIdentifier is checked before the
            // base findings are appended.
            CheckVariableInUs(TargetIdentifier, variableName, "TargetIdentifier", ref ret, newVariableName);
            
            var log = base.VariableNameIsInUse(variableName, newVariableName);

            ret.AddRange(log);

            return ret;
        }

        public override SilverActionResult Validate()
        {
            var ret = base.Validate();

            // A missing target and a missing identifier each add an Error, independently of the
            // other.
            if (string.IsNullOrEmpty(TargetName))
            {
                ret.Errors.Add(new Error("Target is not selected!", ActionId));
            }

            if (string.IsNullOrEmpty(TargetIdentifier.Value))
            {
                ret.Errors.Add(new Error("identifier is not set!", ActionId));
            }

            return ret;
        }
    }
}
