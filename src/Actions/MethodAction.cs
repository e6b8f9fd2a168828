/*
 * Models a method definition that other actions can start: it carries publishing, caching and
 * interactivity flags, plus the metadata of its incoming and returned variables. GetLocalVariables
 * extends the base list with scoped copies of collection inputs. Validate builds on the base
 * result: it adds errors for interactive children under a non-interactive method, a warning for
 * caching with zero time, and checks on the default value of each input. It also forces every
 * return variable to required. TryGetDefaultReferencedInput backs the default check by searching a
 * default's text for a reference to another input.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class MethodAction : BaseAction, IStartingAction
    {
        public string AiSummary { get; set; }

        [JsonIgnore]
        public override string DisplayName { get; set; } = "MethodAction";
        public bool Published { get; set; } = false;
        public bool CancelOnError { get; set; } = false;
        public bool IsUserInteractive { get; set; } = false;
        public string GroupName { get; set; }
        public bool EnableCache { get; set; } = false;
        public CachingType CachingType { get; set; }
        public TimeSpan CacheTime { get; set; } = TimeSpan.Zero;
        public ActionDebugConfiguration DebugConfiguration { get; set; } = new ActionDebugConfiguration();
        public List<ActionVariableMeta> RequiredIncomingVariablesMeta { get; set; } = new List<ActionVariableMeta>();
        public List<ActionVariableMeta> ReturnVariablesMeta { get; set; } = new List<ActionVariableMeta>();

        [JsonIgnore]
        [XmlIgnore]
        public bool RunAsSubAction { get; set; } = false;

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var localVariables = base.GetLocalVariables();

            // Each collection input is copied into a new meta owned by this action, with LocalName
            // falling back to Name when it is unset, so later changes to the copies leave the
            // inputs themselves untouched.
            var collectionScopedVariables = RequiredIncomingVariablesMeta
                .Where(variable => variable.IsVariableCollection())
                .Select(variable => new ActionVariableMeta(this)
                {
                    Name = variable.Name,
                    Variable = variable.Variable,
                    LocalName = variable.LocalName ?? variable.Name,
                    Type = variable.Type,
                    Source = variable.Source,
                    ParameterId = variable.ParameterId,
                })
                .ToList();

            ActionVariableMeta.AddCollectionCountVariables(this, collectionScopedVariables);
            // Only copies whose CountSourceLocalName is set after AddCollectionCountVariables runs
            // are exposed; the rest are discarded.
            localVariables.AddRange(collectionScopedVariables.Where(variable => variable.CountSourceLocalName != null));
            return localVariables;
        }

        public override SilverActionResult Validate()
        {
            var validationResult = base.Validate();

            if (!IsUserInteractive)
            {
                var interactiveActions = this.GetChildrenOfType<IUserInteractive>();

                if (interactiveActions.Count() > 0)
                {
                    validationResult.Errors.Add(new Error("Method Contains a interactive action which is not possible on a non interactive Method", this.ActionId));
                }
            }

            // Zero cache time is only a warning, so validation still passes while caching is
            // enabled.
            if (EnableCache == true && this.CacheTime == TimeSpan.Zero)
            {
                validationResult.Errors.Add(new Warning("Cachetime is set to zero and action caching will be ignored.", this.ActionId));
            }

            foreach (var input in RequiredIncomingVariablesMeta)
            {
                // Inputs without a default value are skipped; every check below runs only when a
                // default is set, and a single input can collect several errors.
                if (input.DefaultValue?.Value == null)
                {
                    continue;
                }

                if (input.IsRequired)
                {
                    validationResult.Errors.Add(new Error($"Required method input '{input.Name}' cannot have a default value.", this.ActionId));
                }

                if (!ActionVariableMeta.SupportsMethodInputDefault(input.Type))
                {
                    validationResult.Errors.Add(new Error($"Method input '{input.Name}' of type '{input.Type}' does not support a default value.", this.ActionId));
                }

                if (input.DefaultValue.ParameterType != SilverParameterType.Constant &&
                    input.DefaultValue.ParameterType != SilverParameterType.DynamicVariable)
                {
                    validationResult.Errors.Add(new Error($"Default value for method input '{input.Name}' must use Constant or DynamicVariable.", this.ActionId));
                }

                // The input's own name is among the candidates, so a default that refers to itself
                // is reported as well.
                if (TryGetDefaultReferencedInput(input, out var referencedInput))
                {
                    validationResult.Errors.Add(new Error($"Default value for method input '{input.Name}' cannot reference method input '{referencedInput}'.", this.ActionId));
                }
            }

            foreach (var returnVariable in ReturnVariablesMeta)
            {
                // Validate has a side effect here: each return variable is marked required,
                // whatever value was stored.
                returnVariable.IsRequired = true;
            }

            return validationResult;
        }

        public bool TryGetDefaultReferencedInput(ActionVariableMeta input, out string referencedInput)
        {
            // Finds the first named input that appears in the default as $$Parameter:Name followed
            // by a dot or $$. The lookahead stops Name from matching a longer name such as NameX.
            // Example: a default of $$Parameter:City$$ with inputs City and Country yields City. A
            // null input or null default is matched as an empty string and finds nothing.
            referencedInput = RequiredIncomingVariablesMeta
                .Select(candidate => candidate.Name)
                .Where(name => !string.IsNullOrEmpty(name))
                .FirstOrDefault(name => Regex.IsMatch(
                    input?.DefaultValue?.Value ?? string.Empty,
                    $@"\$\$Parameter:{Regex.Escape(name)}(?=\.|\$\$)",
                    RegexOptions.CultureInvariant));

            return referencedInput != null;
        }

        public List<IAction> GetInteractiveActions()
        {
            // Walks all descendants through GetAllChildActions and keeps the ones implementing
            // IUserInteractive.
            return GetAllChildActions().Where(x => x is IUserInteractive).ToList();
        }
    }
}
