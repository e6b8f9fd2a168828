/*
 * Models an action that updates one business entity, identified by a target entity name and an
 * identifier parameter, using a set of update parameters. It publishes the target name, the
 * identifier and the resulting entity as local variables, and keeps the result's SourceAction in
 * step with renames. It also reports where variable names and ids are used, clears per-run
 * parameter results, and rejects setups missing a target or an identifier.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class UpdateEntityAction : BaseAction, ISetupDepandantAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Update Entity";
        public bool SuppressNotification { get; set; }
        public bool SuppressError { get; set; }
        [UsesVariableName]
        public string TargetName { get; set; }
        public string TargetId { get; set; }
        [UsesVariableName]
        public SilverParameter TargetIdentifier { get; set; } = new SilverParameter();
        [UsesVariableName]
        [UsesVariableId]
        public SilverParameters UpdateParameters { get; set; } = new SilverParameters();
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var ret = base.GetLocalVariables();
            ret.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
            ret.Add(new ActionVariableMeta(this, "TargetIdentifier", "TargetIdentifier", "TargetIdentifier", ActionVariableTypes.Text));
            // The entity variable records its origin as Name:TargetName; for an action named
            // Update1 targeting Customer, that is Update1:Customer.
            ret.Add(new ActionVariableMeta(this, "Result", "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity) { BusinessEntityName = TargetName, BusinessEntityValue = TargetName, Source = TargetName, SourceAction = $"{Name}:{TargetName}" });

            return ret;
        }

        /// <summary>
        /// Runs after base.SetName so that Name reflects what the base update set. It then rewrites
        /// SourceAction in the same Name:TargetName form on every outgoing and cascaded entry whose
        /// Variable starts with BusinessEntity, and leaves other entries unchanged.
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

            // The identifier is checked once, then each update parameter is checked under the
            // UpdateParameters label.
            CheckVariableInUs(TargetIdentifier, variableName, "TargetIdentifier", ref ret, newVariableName);

            foreach (var item in UpdateParameters.Parameters)
            {
                CheckVariableInUs(item, variableName, "UpdateParameters", ref ret, newVariableName);
            }

            var log = base.VariableNameIsInUse(variableName, newVariableName);

            ret.AddRange(log);

            return ret;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();

            // Only parameters bound to an incoming variable are compared, by exact match of Value
            // with the id. Each match adds its own entry, so two parameters bound to the same id
            // yield two entries.
            foreach (var item in UpdateParameters.Parameters.Where(x => x.ParameterType == SilverParameterType.IncomingVariables))
            {
                if (item.Value == variableId)
                {
                    ret.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "UpdateParameters",
                        VariableValue = $"Variable is targeted in {DisplayName} {Name}"
                    });
                }
            }

            var log = base.VariableIdInUse(variableId);
            ret.AddRange(log);

            return ret;
        }

        public override void CleanLocalVariables()
        {
            base.CleanLocalVariables();

            // Results from a previous run are dropped from each update parameter after the base
            // cleanup.
            foreach (var item in UpdateParameters.Parameters)
            {
                item.Result = null;
            }
        }

        public override SilverActionResult Validate()
        {
            var ret = base.Validate();

            // Both checks run independently, so an action missing both target and identifier
            // reports two errors.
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
