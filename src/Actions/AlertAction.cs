/*
 * An alert step with a title, message and confirm-button style, adding its own validation and
 * variable-usage checks to those of BaseAction.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    public class AlertAction : BaseAction
    {
        [UsesVariableName] public SilverParameter Title { get; set; } = new SilverParameter();
        [UsesVariableName] public SilverParameter Message { get; set; } = new SilverParameter();
        public SilverButtonStyle ConfirmButtonStyle { get; set; } = new SilverButtonStyle();

        [JsonIgnore] public override string DisplayName { get; set; } = "Alert";

        /// <summary>
        /// Adds no variables of its own beyond those of the base action.
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            return base.GetLocalVariables();
        }

        /// <summary>
        /// Starts from the base result and appends Warning entries to its Errors list, so the base
        /// checks always run first.
        /// </summary>
        public override SilverActionResult Validate()
        {
            var result = base.Validate();
            // An InputAction instance skips the message check, so an empty message is allowed for
            // it.
            if (this is not InputAction)
            {
                if (Message == null || string.IsNullOrEmpty(Message.Value))
                {
                    result.Errors.Add(new Warning("Message is not set!", ActionId));
                }
            }

            // ConfirmButtonStyle must not be null here; an icon-only button with no icon selected
            // gets a warning.
            if (ConfirmButtonStyle.IconOnly && string.IsNullOrEmpty(ConfirmButtonStyle.Icon))
            {
                result.Errors.Add(new Warning("Alert Confirm button set to Icon only but no icon is selected!", ActionId));
            }

            return result;
        }

        /// <summary>
        /// Checks Title and Message through CheckVariableInUs, passing newVariableName along, then
        /// appends the base results after these two.
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();

            CheckVariableInUs(Title, variableName, "Title", ref result, newVariableName);
            CheckVariableInUs(Message, variableName, "Message", ref result, newVariableName);

            var processResult = base.VariableNameIsInUse(variableName, newVariableName);
            result.AddRange(processResult);
            return result;
        }
    }
}
