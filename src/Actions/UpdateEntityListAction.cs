/*
 * Models an action that updates a paged list of business entities matching where constraints,
 * using update parameters plus skip and take settings that can be fixed numbers or parameters. It
 * publishes the target name, the result list and collection count variables, keeps the result's
 * SourceAction in step with renames, and omits empty where constraints when serialized. Name and
 * id usage checks cover the pagination parameters and the update parameters, and name checks also
 * cover where constraints. Cleanup clears per-run results, and validation checks pagination, the
 * target and constraint property names.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class UpdateEntityListAction : BaseAction, IActionWhereConstraints, ISetupDepandantAction, IEntityAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Update EntityList";
        public bool SuppressNotification { get; set; }
        public bool SuppressError { get; set; }
        [UsesVariableName]
        public string TargetName { get; set; }
        public string TargetID { get; set; }
        [UsesVariableName]
        [UsesVariableId]
        public SilverParameters UpdateParameters { get; set; } = new SilverParameters();
        /// <summary>
        /// Skip defaults to 0 and Take to 1000, so an unconfigured action starts at the first
        /// entity and takes up to 1000. SkipParameter and TakeParameter have no initializer and
        /// stay null until set.
        /// </summary>
        public int Skip { get; set; }
        [UsesVariableName]
        public SilverParameter SkipParameter { get; set; }
        public int Take { get; set; } = 1000;
        [UsesVariableName]
        public SilverParameter TakeParameter { get; set; }

        private ConstraintsEditModel whereConstraints = new ConstraintsEditModel();
        [XmlElement(ElementName = "WhereConstraint")]
        [UsesVariableName]
        public ConstraintsEditModel WhereConstraints { get { return whereConstraints; } set { SetValue(ref whereConstraints, value); } }

        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var ret = base.GetLocalVariables();
            ret.Add(new ActionVariableMeta(this, "TargetBusinessEntityName", "TargetName", "TargetName", ActionVariableTypes.Text));
            ret.Add(new ActionVariableMeta(this, "Result", "BusinessEntityList", "LocalBusinessEntityList", ActionVariableTypes.BusinessEntityList) { BusinessEntityName = TargetName, Source = TargetName, SourceAction = $"{Name}:{TargetName}" });
            // Count variables for the result collection are appended by the shared helper after
            // the list entry.
            ActionVariableMeta.AddCollectionCountVariables(this, ret);

            return ret;
        }

        /// <summary>
        /// Applies the same Name:TargetName refresh that GetLocalVariables builds, for example
        /// Update2:Invoice, after base.SetName has run.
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

        /// <summary>
        /// Follows the ShouldSerialize-prefixed convention that Json.NET and XmlSerializer
        /// recognise, so WhereConstraints is written only when it is non-null and holds at least
        /// one constraint.
        /// </summary>
        public bool ShouldSerializeWhereConstraints()
        {
            return WhereConstraints!=null && WhereConstraints.Constraint.Count > 0;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();

            // Pagination parameters are optional, so each is checked only when present.
            if (SkipParameter != null)
            {
                CheckVariableInUs(SkipParameter, variableName, "SkipParameter", ref ret, newVariableName);
            }

            if (TakeParameter != null)
            {
                CheckVariableInUs(TakeParameter, variableName, "TakeParameter", ref ret, newVariableName);
            }

            foreach (var item in UpdateParameters.Parameters)
            {
                CheckVariableInUs(item, variableName, "UpdateParameters", ref ret, newVariableName);
            }

            foreach (var item in WhereConstraints.Constraint)
            {
                // A substring test screens each where parameter before the full check. A null
                // Value yields null, which fails == true; a Value of ItemCount passes for the name
                // Count, and CheckVariableInUs makes the final decision. This loop expects
                // WhereConstraints to be non-null.
                if (item.PropertyParameter.Value?.Contains(variableName) == true)
                {
                    CheckVariableInUs(item.PropertyParameter, variableName, "WhereConstraints", ref ret, newVariableName);
                }

                if (item.PropertyValueParameter.Value?.Contains(variableName) == true)
                {
                    CheckVariableInUs(item.PropertyValueParameter, variableName, "WhereConstraints", ref ret, newVariableName);
                }
            }

            var log = base.VariableNameIsInUse(variableName, newVariableName);

            ret.AddRange(log);
            return ret;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();
            // The null-conditional read makes a missing SkipParameter compare as not bound, so the
            // id check runs only for a present parameter bound to an incoming variable.
            if (SkipParameter?.ParameterType == SilverParameterType.IncomingVariables && SkipParameter.Value == variableId)
            {
                ret.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = "SkipParameter",
                    VariableValue = $"Variable is used by pagination Skip."
                });
            }

            if (TakeParameter?.ParameterType == SilverParameterType.IncomingVariables && TakeParameter.Value == variableId)
            {
                ret.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = "TakeParameter",
                    VariableValue = $"Variable is used by pagination Take."
                });
            }

            // Update parameters follow the same rule as in UpdateEntityAction: each
            // incoming-variable parameter with an exact id match adds one entry.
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

            foreach (var item in UpdateParameters.Parameters)
            {
                item.Result = null;
            }

            // Pagination results are cleared only when the parameters exist, since they may be
            // null.
            if (SkipParameter != null)
                SkipParameter.Result = null;
            if(TakeParameter != null)
                TakeParameter.Result = null;

        }

        public override SilverActionResult Validate()
        {
            var ret = base.Validate();
            // Skip and Take are validated through the same helper, with Skip passing true and Take
            // passing false as the last argument.
            ValidatePaginationParameter(ret,SkipParameter, "Skip", true);
            ValidatePaginationParameter(ret,TakeParameter, "Take", false);
            if (string.IsNullOrEmpty(TargetName))
            {
                ret.Errors.Add(new Error("Target is not selected!", ActionId));
            }

            // Constraints with no property name add only a Warning, unlike the missing-target
            // Error, and the message notes that they are ignored during evaluation.
            if (WhereConstraints.Constraint.Any(x=>string.IsNullOrEmpty(x.PropertyName)))
            {
                ret.Errors.Add(new Warning("There are unset properties in where constraints. and will be ignored in the evaluation", ActionId));
            }

            return ret;
        }
    }
}
