/*
 * Models a toast notification action with a title, message, navigation target and notification
 * type, exposing the title and message as local text variables and warning when no message is set.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using static Silver.Core.INotification;

namespace Silver.Models.Actions
{
    public class ToastAction : BaseAction
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "Toast";
        [UsesVariableName]
        public SilverParameter Title { get; set; } = new SilverParameter();
        [UsesVariableName]
        public SilverParameter Message { get; set; }= new SilverParameter();        
        [UsesVariableName]
        public string Navigation { get; set; }
        public NotificationType ToastType { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var ret = base.GetLocalVariables();
            // Each toast part is published as a Text variable: ToastTitle for Title and
            // ToastMessage for Message.
            ret.Add(new ActionVariableMeta(this, "ToastTitle", "Title", "Title", ActionVariableTypes.Text));
            ret.Add(new ActionVariableMeta(this, "ToastMessage", "Message", "Message", ActionVariableTypes.Text));

            return ret;
        }
        public override SilverActionResult Validate()
        {
            var ret = base.Validate();

            // A missing message adds only a Warning, not an Error, and Title is not checked at
            // all.
            if (string.IsNullOrEmpty(Message.Value))
            {
                ret.Errors.Add(new Warning("Toast message is not set.", ActionId));
            }

            return ret;
        }

             public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();


            // Message is checked before Title, so its matches come first, and base findings follow
            // both.
            CheckVariableInUs(Message, variableName, "Message", ref ret, newVariableName);
            CheckVariableInUs(Title, variableName, "Title", ref ret, newVariableName);

            var log = base.VariableNameIsInUse(variableName, newVariableName);

            ret.AddRange(log);
            return ret;
        }

    }
}
