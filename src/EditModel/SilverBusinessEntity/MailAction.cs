/*
 * Holds the settings of a mail action as string attributes of a MailAction element: domain,
 * recipients, sender, subject and a PDF attachment flag. Each setter stores the value and then
 * calls PropertyChange on the base edit model. XmlSerializer leaves out the attribute for any null
 * string.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "MailAction")]
public class MailAction : BaseEditModel
{
    private string basementDomain;

    private string basementDomainIdentifier;

    /// <summary>
    /// Each recipient field is a single string that nothing here splits or checks, so several
    /// addresses, if used, stay in one attribute value.
    /// </summary>
    private string mailPrimaryRecipient;

    private string mailCcRecipient;

    private string mailBccRecipient;

    private string mailSender;

    private string mailSubject;

    /// <summary>
    /// A string rather than a bool, so any text is kept when reading. A missing attribute leaves it
    /// null instead of false.
    /// </summary>
    private string attachAsPdf;

    [XmlAttribute(AttributeName = "basementDomain")]
    public string BasementDomain
    {
        get
        {
            return basementDomain;
        }
        set
        {
            basementDomain = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "basementDomainIdentifier")]
    public string BasementDomainIdentifier
    {
        get
        {
            return basementDomainIdentifier;
        }
        set
        {
            basementDomainIdentifier = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "mailPrimaryRecipient")]
    public string MailPrimaryRecipient
    {
        get
        {
            return mailPrimaryRecipient;
        }
        set
        {
            mailPrimaryRecipient = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// The XML attribute names spell CC, BCC and PDF in upper case, which differs from the field
    /// spelling. XML written with any other spelling will not load into these properties.
    /// </summary>
    [XmlAttribute(AttributeName = "mailCCRecipient")]
    public string MailCCRecipient
    {
        get
        {
            return mailCcRecipient;
        }
        set
        {
            mailCcRecipient = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "mailBCCRecipient")]
    public string MailBCCRecipient
    {
        get
        {
            return mailBccRecipient;
        }
        set
        {
            mailBccRecipient = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "mailSender")]
    public string MailSender
    {
        get
        {
            return mailSender;
        }
        set
        {
            mailSender = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "mailSubject")]
    public string MailSubject
    {
        get
        {
            return mailSubject;
        }
        set
        {
            mailSubject = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "attachAsPDF")]
    public string AttachAsPDF
    {
        get
        {
            return attachAsPdf;
        }
        set
        {
            attachAsPdf = value;
            PropertyChange();
        }
    }
}
