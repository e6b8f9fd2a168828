/*
 * Models an outgoing email: sender, subject, body, three recipient lists and attachments that
 * point to file or data variables. The constructor and Validate both replace null lists with empty
 * ones so the later scans can iterate them; Validate does this by changing the action itself.
 * VariableNameIsInUse walks each parameter field and each attachment's FileName. VariableIdInUse
 * matches attachments by FileId or FileData, and each method appends the base results last.
 * Validate reports a missing sender or empty body as warnings, and a missing recipient or
 * unconfigured attachment as errors.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    /// <summary>
    /// One attachment: a name parameter plus the ids of the file or data variable that supplies its
    /// content. Validate requires at least one of the two ids.
    /// </summary>
    public class MailAttachmentMeta
    {
        [UsesVariableName]
        public SilverParameter FileName { get; set; }

        [UsesVariableId]
        public string FileId { get; set; }

        [UsesVariableId]
        public string FileData { get; set; }
    }

    public class SendMailAction : BaseAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [UsesVariableName]
        public SilverParameter Sender { get; set; }

        public bool CancelOnError { get; set; }

        [JsonIgnore]
        public override string DisplayName { get; set; } = "Send mail";

        [UsesVariableName]
        public SilverParameter Subject { get; set; } = new SilverParameter();

        [UsesVariableName]
        public SilverParameter Body { get; set; } = new SilverParameter();
        public bool HtmlBody { get; set; } = true;

        [UsesVariableName]
        public SilverParameters Recipients { get; set; } = new SilverParameters();

        [UsesVariableName]
        public SilverParameters CCRecipients { get; set; } = new SilverParameters();

        [UsesVariableName]
        public SilverParameters BccRecipients { get; set; } = new SilverParameters();

        [UsesVariableName]
        public List<MailAttachmentMeta> Attachments { get; set; } = new List<MailAttachmentMeta>();     

        /// <summary>
        /// Validate repeats these guards because the setters can still assign null after
        /// construction.
        /// </summary>
        public SendMailAction()
        {
            Recipients ??= new SilverParameters();
            CCRecipients ??= new SilverParameters();
            BccRecipients ??= new SilverParameters();
            Attachments ??= new List<MailAttachmentMeta>();
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();

            CheckVariableInUs(Sender, variableName, "Sender", ref result, newVariableName);
            CheckVariableInUs(Subject, variableName, "Subject", ref result, newVariableName);
            CheckVariableInUs(Body, variableName, "Body", ref result, newVariableName);

            // A null list is treated as empty, and entries from all three recipient lists are
            // logged under the same label, rec.
            foreach (SilverParameter recipient in Recipients?.Parameters ?? new System.Collections.ObjectModel.ObservableCollection<SilverParameter>())
            {
                CheckVariableInUs(recipient, variableName, "rec", ref result, newVariableName);
            }

            foreach (SilverParameter recipient in CCRecipients?.Parameters ?? new System.Collections.ObjectModel.ObservableCollection<SilverParameter>())
            {
                CheckVariableInUs(recipient, variableName, "rec", ref result, newVariableName);
            }

            foreach (SilverParameter recipient in BccRecipients?.Parameters ?? new System.Collections.ObjectModel.ObservableCollection<SilverParameter>())
            {
                CheckVariableInUs(recipient, variableName, "rec", ref result, newVariableName);
            }

            foreach (var attachment in Attachments ?? new List<MailAttachmentMeta>())
            {
                // Null attachments are skipped here; Validate reports them as errors instead.
                if (attachment != null)
                {
                    CheckVariableInUs(attachment.FileName, variableName, "Attachments", ref result, newVariableName);
                }
            }

            var fromBase = base.VariableNameIsInUse(variableName, newVariableName);
            result.AddRange(fromBase);
            return result;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var result = new List<VariableInUseLog>();

            foreach (var attachment in Attachments ?? new List<MailAttachmentMeta>())
            {
                // An attachment adds one entry even when both FileId and FileData match.
                if (attachment != null && (attachment.FileId == variableId || attachment.FileData == variableId))
                {
                    result.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "Attachments",
                        VariableValue = $"Variable is targeted in {DisplayName} {Name}"
                    });
                }
            }

            var fromBase = base.VariableIdInUse(variableId);
            result.AddRange(fromBase);
            return result;
        }

        public override SilverActionResult Validate()
        {
            SilverActionResult validationResult = base.Validate();

            // Only a warning, because the action falls back to a default sender.
            if (Sender == null || string.IsNullOrEmpty(Sender.Value))
            {
                validationResult.Errors.Add(new Warning("Sender is not selected and the action will use the application's default email sender.", ActionId));
            }

            // These assignments change the action, so null lists are persisted as empty ones after
            // validation.
            Recipients ??= new SilverParameters();
            CCRecipients ??= new SilverParameters();
            BccRecipients ??= new SilverParameters();
            Attachments ??= new List<MailAttachmentMeta>();

            // At least one To recipient must have non-whitespace text; CC and BCC recipients do
            // not count. Example: To holds only an empty and a blank value while CC holds an
            // address, and the error is still raised.
            if (!Recipients.Parameters.Any(x => !string.IsNullOrWhiteSpace(x.Value?.ToString())))
            {
                validationResult.Errors.Add(new Error("At least one recipient is required!", ActionId));
            }

            if (Body == null || string.IsNullOrEmpty(Body.Value))
            {
                validationResult.Errors.Add(new Warning("Body of the email is empty!", ActionId));
            }

            // Messages number attachments from one. Example: a null third entry reports Attachment
            // 3 is not configured.
            for (var index = 0; index < Attachments.Count; index++)
            {
                var attachment = Attachments[index];

                if (attachment == null)
                {
                    validationResult.Errors.Add(new Error($"Attachment {index + 1} is not configured.", ActionId));
                    continue;
                }

                // FileName is not required; the attachment only fails when both ids are blank.
                if (string.IsNullOrWhiteSpace(attachment.FileId) && string.IsNullOrWhiteSpace(attachment.FileData))
                {
                    validationResult.Errors.Add(new Error($"Attachment {index + 1} must select a data or file variable.", ActionId));
                }
            }

            return validationResult;
        }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var localVariables = base.GetLocalVariables();

            localVariables.Add(new ActionVariableMeta(this, "Sender", "Sender", "Sender"));
            localVariables.Add(new ActionVariableMeta(this, "Subject", "Subject", "Subject"));
            localVariables.Add(new ActionVariableMeta(this, "Body", "Body", "Body"));
            localVariables.Add(new ActionVariableMeta(this, "RecipientsEmails", "RecipientsEmails", "RecipientsEmails"));
            localVariables.Add(new ActionVariableMeta(this, "RecipientsList", "RecipientsList", "RecipientsList", ActionVariableTypes.TextArray));
            localVariables.Add(new ActionVariableMeta(this, "CCRecipientsEmails", "CCRecipientsEmails", "CCRecipientsEmails"));
            localVariables.Add(new ActionVariableMeta(this, "CCRecipientsList", "CCRecipientsList", "CCRecipientsList", ActionVariableTypes.TextArray));
            localVariables.Add(new ActionVariableMeta(this, "BCCRecipientsEmails", "BCCRecipientsEmails", "BCCRecipientsEmails"));
            localVariables.Add(new ActionVariableMeta(this, "BCCRecipientsList", "BCCRecipientsList", "BCCRecipientsList", ActionVariableTypes.TextArray));
            localVariables.Add(new ActionVariableMeta(this, "Attachments", "Attachments", "Attachments", ActionVariableTypes.FileCollection));

            // Runs after every local has been added, so the TextArray lists and the Attachments
            // collection can all receive count variables.
            ActionVariableMeta.AddCollectionCountVariables(this, localVariables);
            return localVariables;
        }
    }
}
