/*
 * User-facing form that creates a business entity of type TargetName from CreateParameters. It has
 * two exits labelled On Submit and On Cancel, and the second one is held in SecondAction. It
 * exposes the target name and the resulting entity as local variables. It relabels its outgoing
 * entity variables on rename and reports where a business entity name is targeted.
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class CreateEntityFormAction : BaseAction, IUserInteractive, IEntityAction, IEntityFormAction, IDoubleExitAction, ICancelOnErrorAction
    {
        public override string DisplayName { get; set; } = "Create Entity Form";
        public bool SuppressNotification { get; set; }
        public bool SuppressError { get; set; }
        [UsesBusinessEntity]
        public string TargetName { get; set; }
        [UsesVariableName, UsesVariableId, UsesBusinessEntityProperty]
        public SilverParameters CreateParameters { get; set; } = new();
        public bool UpsertOnConfirm { get; set; } = true;
        public IAction SecondAction { get; set; }
        public string FirstActionLabel { get; set; } = "On Submit";
        public string SecondActionLabel { get; set; } = "On Cancel";
        public bool CancelOnError { get; set; }
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var result = base.GetLocalVariables();
            // These are the same two variables as in CreateEntityAction. TargetName is read at
            // call time for the entity entry.
            result.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
            result.Add(new ActionVariableMeta(this, "Result", "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity)
            {
                BusinessEntityName = TargetName,
                BusinessEntityValue = TargetName,
                Source = TargetName
            });
            return result;
        }
        /// <summary>
        /// Outgoing and cascaded variables whose Variable starts with "BusinessEntity" get
        /// SourceAction Name:TargetName, using the name as it stands after base.SetName.
        /// </summary>
        public override void SetName(string newName)
        {
            base.SetName(newName);
            foreach (var outgoingVariable in OutgoingVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                outgoingVariable.SourceAction = $"{Name}:{TargetName}";
            }
            foreach (var outgoingCasscadedVariable in OutgoingCascadedVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                outgoingCasscadedVariable.SourceAction = $"{Name}:{TargetName}";
            }
        }
        public override List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
        {
            var variablesInUse = new List<VariableInUseLog>();
            // The entity name must match exactly, and base results are appended afterwards.
            if (TargetName == businessEntityName)
            {
                variablesInUse.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = nameof(TargetName),
                    VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}"
                });
            }

            var nestedResult = base.BusinessEntityInUse(businessEntityName);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }
        public override SilverActionResult Validate()
        {
            var validation = base.Validate();
            // Unlike CreateEntityAction, an empty parameter list passes here. Only a missing
            // target or a parameter with no Name is an Error.
            if (string.IsNullOrEmpty(TargetName)) validation.Errors.Add(new Error("Target is not selected!", ActionId));
            if (CreateParameters.Parameters.Any(x => string.IsNullOrEmpty(x.Name))) validation.Errors.Add(new Error("There or unset properties in parameters list!", ActionId));
            return validation;
        }
    }
}
