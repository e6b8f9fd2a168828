/*
 * Editable definition of a copy action that can be serialized to XML and JSON. It holds the source
 * and target to copy between, visibility and enable constraints, pre-methods, transformations and
 * post-methods, plus button and navigation options. Complex children go through SetValue. Scalar
 * setters report the change before storing it, so the notification code still reads the old field
 * value. Fields start from non-null defaults (empty strings and new child objects), so a partly
 * specified XML element leaves the missing parts usable instead of null; Security is the
 * exception. Clone produces an independent copy through a JSON round trip and gives it a fresh
 * change tracker.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Silver.Models.EditModel.Controller;
using Silver.Models.Navigation;

namespace Silver.Models.EditModel.CopyAction;

[XmlRoot(ElementName = "CopyAction")]
public class CopyActionEditModel : BaseComponentEditModel
{
    Security security;
    ConstraintsEditModel visibleConstraints = new();
    ConstraintsEditModel enableConstraints = new();
    PreMethods preMethods = new();
    Transformations transformations = new();
    PostMethods postMethods = new();
    NewNavigationUrl navigateUrl = new();
    string name = "";
    string uiName = "";
    /// <summary>
    /// Defaults to "single" when the sourceType attribute is missing; inline likewise defaults to
    /// true, the only flag here that does not start false.
    /// </summary>
    string sourceType = "single";
    string source = "";
    string target = "";
    string targetController = "";
    string showOnSingleCreate = "";
    string buttonClass = "";
    bool inline = true;
    bool showSaveAndNew;
    bool showSaveAndCopy;
    bool iconOnly;
    Guid id;
    string icon = "";
    bool iconFirst;

    /// <summary>
    /// Parameterless constructor that attaches no tracker; XmlSerializer needs it, and Json.NET
    /// uses it during the round trip in Clone.
    /// </summary>
    public CopyActionEditModel()
    {

    }
    /// <summary>
    /// Attaches the given tracker with false as the second argument, whereas Clone passes true.
    /// </summary>
    public CopyActionEditModel(IChangeTracker tracker)
    {
        AttachTracker(tracker, false);
    }

    [XmlElement(ElementName = "Security")]
    public Security Security
    {
        get => security;
        set => SetValue(ref security, value);
    }
    [XmlElement(ElementName = "Constraints")]
    public ConstraintsEditModel VisibleConstraints
    {
        get => visibleConstraints;
        set => SetValue(ref visibleConstraints, value);
    }
    [XmlElement(ElementName = "EnableConstraints")]
    public ConstraintsEditModel EnableConstraints
    {
        get => enableConstraints;
        set => SetValue(ref enableConstraints, value);
    }
    [XmlElement(ElementName = "PreMethods")]
    public PreMethods PreMethods
    {
        get => preMethods;
        set => SetValue(ref preMethods, value);
    }
    [XmlElement(ElementName = "Transformations")]
    public Transformations Transformations
    {
        get => transformations;
        set => SetValue(ref transformations, value);
    }
    [XmlElement(ElementName = "PostMethods")]
    public PostMethods PostMethods
    {
        get => postMethods;
        set => SetValue(ref postMethods, value);
    }
    [XmlElement(ElementName = "NavigateUrl")]
    public NewNavigationUrl NavigateUrl
    {
        get => navigateUrl;


        set => SetValue(ref navigateUrl, value);
    }
    [XmlAttribute(AttributeName = "name")]
    public string Name
    {
        get => name;
        set
        {
            // Passes the field name "name" rather than the property name, together with the old
            // and new values; the call happens before the assignment.
            PropertyChange(nameof(name), name, value);
            name = value;
        }
    }
    [XmlAttribute(AttributeName = "uiName")]
    public string UiName
    {
        get => uiName;
        set
        {
            PropertyChange(nameof(uiName), uiName, value);
            uiName = value;
        }
    }

    [XmlAttribute(AttributeName = "sourceType")]
    public string SourceType
    {
        get => sourceType;
        set
        {
            PropertyChange(nameof(sourceType), sourceType, value);
            sourceType = value;
        }
    }
    [XmlAttribute(AttributeName = "source")]
    public string Source
    {
        get => source;
        set
        {
            // Source and Target differ from the other scalars: PropertyChange is called without
            // arguments, and only when ShouldNotifyChange accepts the old and new values, while
            // the field is assigned either way.
            if (ShouldNotifyChange(source, value))
            {
                PropertyChange();
            }
            source = value;
        }
    }

    [XmlAttribute(AttributeName = "target")]
    public string Target
    {
        get => target;
        set
        {
            if (ShouldNotifyChange(target, value))
            {
                PropertyChange();
            }
            target = value;
        }
    }
    [XmlAttribute(AttributeName = "targetController")]
    public string TargetController
    {
        get => targetController;
        set
        {
            PropertyChange(nameof(targetController), targetController, value);
            targetController = value;
        }
    }
    [XmlAttribute(AttributeName = "showOnSingleCreate")]
    public string ShowOnSingleCreate
    {
        get => showOnSingleCreate;
        set
        {
            PropertyChange(nameof(showOnSingleCreate), showOnSingleCreate, value);
            showOnSingleCreate = value;
        }
    }
    [XmlAttribute(AttributeName = "buttonClass")]
    public string ButtonClass
    {
        get => buttonClass;
        set
        {
            PropertyChange(nameof(buttonClass), buttonClass, value);
            buttonClass = value;
        }
    }
    [XmlAttribute(AttributeName = "inline")]
    public bool Inline
    {
        get => inline;
        set
        {
            PropertyChange(nameof(inline), inline, value);
            inline = value;
        }
    }
    [XmlAttribute(AttributeName = "showSaveAndNew")]
    public bool ShowSaveAndNew
    {
        get => showSaveAndNew;
        set
        {
            PropertyChange(nameof(showSaveAndNew), showSaveAndNew, value);
            showSaveAndNew = value;
        }
    }
    [XmlAttribute(AttributeName = "showSaveAndCopy")]
    public bool ShowSaveAndCopy
    {
        get => showSaveAndCopy;
        set
        {
            PropertyChange(nameof(showSaveAndCopy), showSaveAndCopy, value);
            showSaveAndCopy = value;
        }
    }
    [XmlAttribute(AttributeName = "iconOnly")]
    public bool IconOnly
    {
        get => iconOnly;
        set
        {
            PropertyChange(nameof(iconOnly), iconOnly, value);
            iconOnly = value;
        }
    }
    [XmlAttribute(AttributeName = "icon")]
    public string Icon
    {
        get => icon;
        set
        {
            PropertyChange(nameof(icon), icon, value);
            icon = value;
        }
    }
    [XmlAttribute(AttributeName = "iconFirst")]
    public bool IconFirst
    {
        get => iconFirst;
        set
        {
            PropertyChange(nameof(iconFirst), iconFirst, value);
            iconFirst = value;
        }
    }

    /// <summary>
    /// Serializes this object with Json.NET and reads it back as a new instance, so child objects
    /// and collections are new copies rather than shared references; only state that Json.NET
    /// serializes is carried over.
    /// </summary>
    public CopyActionEditModel Clone()
    {
        var json = JsonConvert.SerializeObject(this);
        var newObject = JsonConvert.DeserializeObject<CopyActionEditModel>(json);
        // The copy gets a new ChangeTracker instead of sharing the original's, so edits to the
        // copy are tracked apart from the source.
        newObject.AttachTracker(new ChangeTracker(), true);
        return newObject;

    }
}
