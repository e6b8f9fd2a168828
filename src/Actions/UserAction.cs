/*
 * A starting action that a user triggers, holding button styling, visibility and enablement rules,
 * the business entity it targets, and run options. It extends BaseAction. GetLocalVariables adds a
 * display label and a business-entity variable named after TargetController. SetName rewrites the
 * sources of outgoing business-entity variables to follow the new name. BusinessEntityInUse and
 * Validate combine this action's own findings with the base results. Validation reports errors for
 * a missing target and for misconfigured Boolean method callers, and warnings for constraints with
 * unset business-entity or security values; the Boolean check is a public static method that
 * receives its result object and property name as arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    public class UserAction : BaseAction, IStartingAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "UserAction";
        /// <summary>
        /// The DefaultValue attribute matches the initializer, so serializers that honour it, such
        /// as XmlSerializer, can leave the value out while it is still true.
        /// </summary>
        [DefaultValue(true)]
        public bool SingleRun { get; set; } = true;
        /// <summary>
        /// Backing field for TargetController; Validate reads this field directly rather than the
        /// property.
        /// </summary>
        private string targetController;

        public UserAction()
        {
            // Gives every new action a non-null button style before any deserialized value
            // replaces it.
            ButtonStyle = new SilverButtonStyle();
        }

        public string AiSummary { get; set; }
        public bool AllowBulk { get; set; }
        public SilverButtonStyle ButtonStyle { get; set; }

        /// <summary>
        /// Starts as an empty model, so VisibleConstraints is not null until something assigns
        /// null.
        /// </summary>
        ConstraintsEditModel visibleConstraints = new ConstraintsEditModel();
        [UsesVariableId]
        public MethodCallerAction VisibilityMethod { get; set; } = new MethodCallerAction();
        [XmlElement(ElementName = "Constraints")]
        [UsesVariableName]
        public ConstraintsEditModel VisibleConstraints { get => visibleConstraints; set => SetValue(ref visibleConstraints, value); }
        /// <summary>
        /// Serializer hook for VisibleConstraints: it returns false when the model is null, its
        /// Constraint list is null (the lifted comparison is false) or the list is empty, so an
        /// empty "Constraints" element is not written.
        /// </summary>
        public bool ShouldSerializeVisibleConstraints()
        {
            return VisibleConstraints != null && VisibleConstraints.Constraint?.Count > 0;
        }
        /// <summary>
        /// Same pattern as the visibility constraints: an empty model by default, replaced only
        /// through SetValue.
        /// </summary>
        ConstraintsEditModel enableConstraints = new ConstraintsEditModel();
        [UsesVariableId]
        public MethodCallerAction EnableMethod { get; set; } = new MethodCallerAction();
        [XmlElement(ElementName = "EnableConstraints")]
        [UsesVariableName]
        public ConstraintsEditModel EnableConstraints { get => enableConstraints; set => SetValue(ref enableConstraints, value); }
        /// <summary>
        /// Serializer hook that omits the "EnableConstraints" element when there is no constraint
        /// to write.
        /// </summary>
        public bool ShouldSerializeEnableConstraints()
        {
            return EnableConstraints != null && EnableConstraints.Constraint?.Count > 0;
        }
        [UsesBusinessEntity]
        public string TargetController { get => targetController; set { targetController = value; } }
        public bool Published { get; set; }
        public bool CancelOnError { get; set; }
        public bool AllowCancel { get; set; }
        public ActionRunType ActionRunType { get; set; }
        public SilverParameter DisplayLabel { get; set; } = new SilverParameter();
        public string GroupName { get; set; }
        public ActionDebugConfiguration DebugConfiguration { get; set; }

        /// <summary>
        /// Adds two entries to the base list. With TargetController "Order", the second variable's
        /// id is "BusinessEntity:Order", and its Source and BusinessEntityName are both "Order".
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var variables = base.GetLocalVariables();
            variables.Add(new ActionVariableMeta(this, "DisplayLabel", "DisplayLabel", "DisplayLabel", ActionVariableTypes.Text));
            variables.Add(new ActionVariableMeta(this, "BusinessEntity:" + TargetController, "BusinessEntityVariable", "LocalBusinessEntity", ActionVariableTypes.BusinessEntity) { Source = TargetController, BusinessEntityName = TargetController });
            return variables;
        }

        /// <summary>
        /// Renames through the base first, so Name already holds the new value when the sources are
        /// rebuilt. For example, renaming to "Approve" with target "Order" sets each matching
        /// SourceAction to "Approve:Order".
        /// </summary>
        public override void SetName(string newName)
        {
            base.SetName(newName);
            foreach (var ovm in OutgoingVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                ovm.SourceAction = $"{Name}:{TargetController}";

            }

            // Cascaded outgoing variables get the same rewrite, so both lists stay consistent
            // after a rename.
            foreach (var ovm in OutgoingCascadedVariablesMeta.Where(x => x.Variable.StartsWith("BusinessEntity")))
            {
                ovm.SourceAction = $"{Name}:{TargetController}";

            }
        }

        public override List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
        {
            var result = new List<VariableInUseLog>();
            // Exact, case-sensitive string comparison; this action's own entry comes before any
            // entries from the base.
            if (TargetController == businessEntityName)
            {
                result.Add(new VariableInUseLog
                {
                    Action = this,
                    PropertyName = nameof(TargetController),
                    VariableValue = $"BusinessEntity {businessEntityName} is targeted in {DisplayName}: {Name}"
                });
            }

            var baseResult = base.BusinessEntityInUse(businessEntityName);
            result.AddRange(baseResult);
            return result;
        }

        public override SilverActionResult Validate()
        {
            // Base validation runs first; the checks below only append to its error list.
            var result = base.Validate();
            // Both null and empty targets produce a blocking Error.
            if (string.IsNullOrEmpty(targetController))
            {
                result.Errors.Add(new Error("Target is not selected!", ActionId));
            }

            // A Warning rather than an Error, so the combination is reported but still accepted.
            if (ActionRunType == ActionRunType.Single && AllowBulk)
            {
                result.Errors.Add(new Warning("Single actions will not appear in the BulkAction list, even when Allow Bulk is enabled.", ActionId));
            }

            // A null model or list falls back to an empty sequence. The loop stops at the first
            // incomplete constraint, so each list yields at most one warning.
            foreach (var constraint in EnableConstraints?.Constraint ?? System.Linq.Enumerable.Empty<ConstraintEditModel>())
            {
                if (!ValidateConstraint(constraint))
                {
                    result.Errors.Add(new Warning("There are unset properties in Enable conditions. and will be ignored in the evaluation", ActionId));
                    break;
                }
            }

            foreach (var constraint in VisibleConstraints?.Constraint ?? System.Linq.Enumerable.Empty<ConstraintEditModel>())
            {
                if (!ValidateConstraint(constraint))
                {
                    result.Errors.Add(new Warning("There are unset properties in Visible conditions. and will be ignored in the evaluation", ActionId));
                    break;
                }
            }

            // Both method callers go through the shared static check; inactive or null callers add
            // nothing.
            ValidateBooleanMethodCaller(result, VisibilityMethod, nameof(VisibilityMethod));
            ValidateBooleanMethodCaller(result, EnableMethod, nameof(EnableMethod));

            return result;
        }

        /// <summary>
        /// Checks run in order, and each failure adds one Error and returns, so a call adds at most
        /// one error. When methodReturnParameters is passed, it replaces the caller's
        /// ReturnParameters as the list of available returns, while the selected returns are always
        /// read from methodCaller.ReturnParameters.
        /// </summary>
        public static void ValidateBooleanMethodCaller(SilverActionResult validationResult, MethodCallerAction methodCaller, string propertyName, IEnumerable<ActionVariableMeta> methodReturnParameters = null)
        {
            if (methodCaller == null || !methodCaller.IsActive)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(methodCaller.MethodId))
            {
                validationResult.Errors.Add(new Error($"{propertyName} is active but no method is selected.", methodCaller.ActionId));
                return;
            }

            // A null source becomes an empty list. For example, a method returning one Boolean and
            // one Text value gives availableBooleanReturns of count 1.
            var returnParameters = (methodReturnParameters ?? methodCaller.ReturnParameters)?.ToList() ?? new List<ActionVariableMeta>();
            var availableBooleanReturns = returnParameters.Where(parameter => parameter.Type == ActionVariableTypes.Boolean).ToList();
            var selectedReturns = methodCaller.ReturnParameters?.Where(parameter => parameter.MainValue).ToList() ?? new List<ActionVariableMeta>();

            if (availableBooleanReturns.Count == 0)
            {
                validationResult.Errors.Add(new Error($"{propertyName} must select a method with a Boolean return value.", methodCaller.ActionId));
                return;
            }

            // After this check every selected return is Boolean, which the later counts rely on.
            if (selectedReturns.Any(parameter => parameter.Type != ActionVariableTypes.Boolean))
            {
                validationResult.Errors.Add(new Error($"{propertyName} has a selected return value that is not Boolean.", methodCaller.ActionId));
                return;
            }

            // With exactly one Boolean return, selecting none or one is accepted, so nothing is
            // reported when no MainValue is set; selecting two or more is an error.
            if (availableBooleanReturns.Count == 1)
            {
                if (selectedReturns.Count > 1)
                {
                    validationResult.Errors.Add(new Error($"{propertyName} must have at most one selected Boolean return value.", methodCaller.ActionId));
                }

                return;
            }

            // Because of the earlier non-Boolean check, this list equals selectedReturns. For
            // example, two Boolean returns with zero or two selected gives an error, and with one
            // selected it passes.
            var selectedBooleanReturns = selectedReturns.Where(parameter => parameter.Type == ActionVariableTypes.Boolean).ToList();
            if (selectedBooleanReturns.Count != 1)
            {
                validationResult.Errors.Add(new Error($"{propertyName} must select exactly one Boolean return value when the method has multiple Boolean returns.", methodCaller.ActionId));
                return;
            }

            var selectedReturn = selectedBooleanReturns.Single();
            // Matches by Name and Type. Without a separate methodReturnParameters list, the
            // selected item comes from the same list and is always found, so this error can only
            // appear when a different list was passed.
            if (!availableBooleanReturns.Any(parameter => parameter.Name == selectedReturn.Name && parameter.Type == selectedReturn.Type))
            {
                validationResult.Errors.Add(new Error($"{propertyName} selects a Boolean return value that no longer exists on the method.", methodCaller.ActionId));
            }
        }

        /// <summary>
        /// validate the constaint
        /// </summary>
        /// <param name="constraint"></param>
        /// <returns></returns>
        bool ValidateConstraint(ConstraintEditModel constraint)
        {
            // A side is incomplete only when its type is BusinessEntity or Security and its value
            // is null or empty; any other parameter type is accepted whatever its value. The
            // property side is checked before the value side.
            if (constraint.PropertyParameter.ParameterType == SilverParameterType.BusinessEntity || constraint.PropertyParameter.ParameterType == SilverParameterType.Security)
            {
                if (string.IsNullOrEmpty(constraint.PropertyParameter.Value))
                {
                    return false;
                }
            }
            if(constraint.PropertyValueParameter.ParameterType == SilverParameterType.BusinessEntity || constraint.PropertyValueParameter.ParameterType == SilverParameterType.Security)
            {
                if (string.IsNullOrEmpty(constraint.PropertyValueParameter.Value))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
