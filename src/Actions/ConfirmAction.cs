using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    /// <summary>
    /// An alert with a second exit. The inherited branch runs on confirm and SecondAction runs on
    /// discard.
    /// </summary>
    public class ConfirmAction : AlertAction, IDoubleExitAction
    {
        private IAction secondAction;
        public override string DisplayName { get; set; } = "Confirm";
        public SilverButtonStyle DiscardButtonStyle { get; set; } = new SilverButtonStyle();
        public IAction SecondAction
        {
            get => secondAction;
            // Keeps the graph parent links in step with this slot. A new child gets this action as
            // its Parent, and clearing the slot detaches the old child.
            set
            {
                if (value == null)
                {
                    // Replacing one child with another does not reset the old child's Parent. Only
                    // assigning null does.
                    if (secondAction != null) secondAction.Parent = null;
                }
                else value.Parent = this;
                secondAction = value;
            }
        }
        public string FirstActionLabel { get; set; } = "On Confirm";
        public string SecondActionLabel { get; set; } = "On Discard";
        public override SilverActionResult Validate()
        {
            var validation = base.Validate();

            // An icon-only button without an icon would show nothing, so this is reported as a
            // warning.
            if (DiscardButtonStyle.IconOnly && string.IsNullOrEmpty(DiscardButtonStyle.Icon)) validation.Errors.Add(new Warning("Alert Discard button set to Icon only but no icon is selected!", ActionId));

            return validation;
        }
    }
}
