/*
 * Creates a business entity of the type named in TargetName from a list of property parameters. It
 * exposes the target name and the created entity as local variables. It keeps the source label of
 * its outgoing entity variables in step with its own name. It answers usage checks for entity
 * names, variable names and variable ids across its parameters. Validate requires a target and at
 * least one parameter, and every parameter must have a Name.
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class CreateEntityAction : BaseAction, IEntityAction, ICancelOnErrorAction
    {
        /// <summary>
        /// The field starts as a new empty set rather than null.
        /// </summary>
        private SilverParameters createParameters = new();

        private string targetName;
        public override string DisplayName { get; set; } = "Create Entity";
        public bool SuppressNotification { get; set; }
        public bool SuppressError { get; set; }
        [UsesBusinessEntity]
        public string TargetName
        {
            get => targetName;
            set
            {
                targetName = value;
                PropertyChange();
            }
        }
        [UsesVariableName, UsesVariableId, UsesBusinessEntityProperty]
        public SilverParameters CreateParameters { get => createParameters; set => SetValue(ref createParameters, value); }

        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var result = base.GetLocalVariables();
            result.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
            // The entity variable copies TargetName into its entity name, value and source at call
            // time, so it reflects the target chosen before this runs.
            result.Add(new ActionVariableMeta(this, "Result", "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity)
            {
                BusinessEntityName = TargetName,
                BusinessEntityValue = TargetName,
                Source = TargetName
            });
            return result;
        }
        public override SilverActionResult Validate()
        {
            var validation = base.Validate();
            if (string.IsNullOrEmpty(TargetName)) validation.Errors.Add(new Error("Target is not selected!", ActionId));
            // An empty parameter list is an Error here, and so is any parameter with no Name.
            if (CreateParameters.Parameters.Count == 0) validation.Errors.Add(new Error("Create Entity has no property parameters!", ActionId));
            if (CreateParameters.Parameters.Any(x => string.IsNullOrEmpty(x.Name))) validation.Errors.Add(new Error("There or unset properties in parameters list!", ActionId));
            return validation;
        }
        /// <summary>
        /// After the base rename, every outgoing and cascaded variable whose Variable starts with
        /// "BusinessEntity" is relabelled as Name:TargetName. For a Name of NewOrder and a target
        /// of Order, the label becomes "NewOrder:Order".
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
        /// <summary>
        /// On top of the base cleanup, each parameter's Result is dropped.
        /// </summary>
        public override void CleanLocalVariables()
        {
            base.CleanLocalVariables();
            foreach (var property in CreateParameters.Parameters)
            {
                property.Result = null;
            }
        }


        public override List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
        {
            var variablesInUse = new List<VariableInUseLog>();
            // The entity name is compared exactly and case-sensitively.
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
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var variablesInUse = new List<VariableInUseLog>();

            // Only parameters whose Value contains the name as a substring reach
            // CheckVariableInUs, and all of them are logged under CreateParameters.
            foreach (var property in CreateParameters.Parameters.Where(x => x.Value!=null && x.Value.Contains(variableName)))
            {
                CheckVariableInUs(property, variableName, nameof(CreateParameters), ref variablesInUse, newVariableName);
            }

            var nestedResult = base.VariableNameIsInUse(variableName, newVariableName);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }
        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var variablesInUse = new List<VariableInUseLog>();

            // Only IncomingVariables parameters are checked against the id. Each one whose Value
            // equals the id adds its own entry, so two such parameters give two entries.
            foreach (var property in CreateParameters.Parameters.Where(x => x.ParameterType == SilverParameterType.IncomingVariables))
            {
                if(property.Value == variableId)
                {
                    variablesInUse.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = nameof(CreateParameters),
                        VariableValue = $"Variable is targeted in {DisplayName} {Name}"
                    });
                }
            }

            // Base entries follow this class's own.
            var nestedResult = base.VariableIdInUse(variableId);
            variablesInUse.AddRange(nestedResult);

            return variablesInUse;
        }
    }
}
