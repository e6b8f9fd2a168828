/*
 * Compact send-mail settings: sender, subject and body specifications, each starting as null! and
 * needing assignment. Recipients, CC, BCC and attachments are lists that start empty. HtmlBody
 * defaults to true, so the body is marked as HTML unless it is turned off.
 */
namespace Silver.Models.Actions.Compact;

public sealed class SendMailActionCompactConfiguration
{
    public ActionCompactParameterSpecification Sender { get; set; } = null!;
    public ActionCompactParameterSpecification Subject { get; set; } = null!;
    public ActionCompactParameterSpecification Body { get; set; } = null!;
    public List<ActionCompactParameterSpecification> Recipients { get; set; } = [];
    public List<ActionCompactParameterSpecification> Cc { get; set; } = [];
    public List<ActionCompactParameterSpecification> Bcc { get; set; } = [];
    public List<MailAttachmentCompactSpecification> Attachments { get; set; } = [];
    public bool HtmlBody { get; set; } = true;
    public bool CancelOnError { get; set; }
}

/// <summary>
/// One attachment: a file name specification, which starts as null!, plus optional file and data
/// aliases.
/// </summary>
public sealed class MailAttachmentCompactSpecification
{
    public ActionCompactParameterSpecification FileName { get; set; } = null!;
    public string? FileAlias { get; set; }
    public string? DataAlias { get; set; }
}
