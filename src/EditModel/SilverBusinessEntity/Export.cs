/*
 * Describes one export entry as an XML-serializable edit model. It holds a name plus display and
 * domain string attributes, and nested Constraints, SaveAction, UploadAction and NavigateUrl
 * elements. XmlSerializer maps the string properties to attributes of an Export element and the
 * object properties to child elements. Every setter routes through a BaseEditModel helper so that
 * edits are reported to the base class. Plain values are assigned and then PropertyChange is
 * called, while nested objects are handed to SetValue by reference.
 */
using Silver.Models.Navigation;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Export")]
public class Export : BaseEditModel

{
    private string name;

    private Constraints constraints;

    private SaveAction saveAction;

    private UploadAction uploadAction;

    /// <summary>
    /// Typed with the obsolete NewNavigationUrl class, whose own ShouldSerialize methods decide
    /// which of its child elements are written under NavigateUrl.
    /// </summary>
    private NewNavigationUrl navigateUrl;

    private string basementDomain;

    private string basementDomainIdentifier;

    private string uiName;

    private string template;

    private string description;

    /// <summary>
    /// Kept as a string, so any attribute text is read as is. In MatrixList, by contrast, visible
    /// is a bool and must parse as xs:boolean.
    /// </summary>
    private string visible;

    [XmlAttribute(AttributeName = "name")]
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
            // The field already holds the new value when PropertyChange runs, because the
            // assignment comes first.
            PropertyChange();
        }
    }

    [XmlElement(ElementName = "Constraints")]
    public Constraints Constraints
    {
        get
        {
            return constraints;
        }
        set
        {
            // Nested objects go through SetValue with the field passed by reference, which leaves
            // the assignment itself to the base class. String attributes use the
            // assign-then-PropertyChange pattern instead.
            SetValue(ref constraints, value);
        }
    }

    [XmlElement(ElementName = "SaveAction")]
    public SaveAction SaveAction
    {
        get
        {
            return saveAction;
        }
        set
        {
            SetValue(ref saveAction, value);
        }
    }

    [XmlElement(ElementName = "UploadAction")]
    public UploadAction UploadAction
    {
        get
        {
            return uploadAction;
        }
        set
        {
            SetValue(ref uploadAction, value);
        }
    }

    [XmlElement(ElementName = "NavigateUrl")]
    public NewNavigationUrl NavigateUrl
    {
        get
        {
            return navigateUrl;
        }
        set
        {
            SetValue(ref navigateUrl, value);
        }
    }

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

    [XmlAttribute(AttributeName = "uiName")]
    public string UiName
    {
        get
        {
            return uiName;
        }
        set
        {
            uiName = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "template")]
    public string Template
    {
        get
        {
            return template;
        }
        set
        {
            template = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "description")]
    public string Description
    {
        get
        {
            return description;
        }
        set
        {
            description = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "visible")]
    public string Visible
    {
        get
        {
            return visible;
        }
        set
        {
            visible = value;
            PropertyChange();
        }
    }
}
