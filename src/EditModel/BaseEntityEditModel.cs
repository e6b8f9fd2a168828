/*
 * XML-mapped description of a base entity under the root element BaseEntity. Name, domain name,
 * business object name and version become attributes, and Domain and Properties become child
 * elements. Those members go through SetValue, so edits mark the model changed and a newly
 * assigned Domain or Properties receives the shared tracker. The remaining members hold editor
 * state such as validation results, selection and database schema info, and serializers skip them.
 */
using Silver.Constants;
using Silver.Models.EditModel.BusinessEntity;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "BaseEntity")]
public class BaseEntityEditModel : BaseComponentEditModel
{
    private Domain domain;

    private string domainName;

    private Properties properties;

    private string name;

    private string businessObjectName;

    private string version;

    private bool nameIsValid;

    private string invalidNameErrror;

    private bool createController;

    private string controllerName;

    private bool invalidControllerName;

    private string invalidControllerNameError;

    private string controllerListName;

    private bool invalidControllerListName;

    private string invalidControllerListNameError;

    private bool isSelected;

    /// <summary>
    /// Plain field access: setting this or the other validation flags and error texts does not mark
    /// the model changed.
    /// </summary>
    [JsonIgnore]
    [XmlIgnore]
    public bool NameIsValid
    {
        get { return nameIsValid; }
        set { nameIsValid = value; }
    }

    /// <summary>
    /// Being ignored and not an action type, this collection is skipped when trackers attach or
    /// changes are accepted.
    /// </summary>
    [XmlIgnore]
    [JsonIgnore]
    public IEnumerable<BusinessEntityEditModel> BusinessEntities { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public DbTableInfo TableInfo { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public List<DbColumnInfo> DbColumnInfos { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public string InvalidNameErrror
    {
        get { return invalidNameErrror; }
        set { invalidNameErrror = value; }
    }

    /// <summary>
    /// Editor-only, yet routed through SetValue, so toggling it marks the entity changed.
    /// </summary>
    [XmlIgnore]
    [JsonIgnore]
    public bool CreateController
    {
        get => createController;
        set => SetValue(ref createController, value);
    }

    [XmlIgnore]
    [JsonIgnore]
    public string ControllerName
    {
        get => controllerName;
        set => SetValue(ref controllerName, value);
    }

    [XmlIgnore]
    [JsonIgnore]
    public bool InvalidControllerName
    {
        get { return invalidControllerName; }
        set { invalidControllerName = value; }
    }

    [XmlIgnore]
    [JsonIgnore]
    public string InvalidControllerNameError
    {
        get { return invalidControllerNameError; }
        set { invalidControllerNameError = value; }
    }

    /// <summary>
    /// Unlike the other controller members, it has no ignore attributes, so XmlSerializer writes it
    /// as a child element rather than an attribute.
    /// </summary>
    public string ControllerListName
    {
        get => controllerListName;
        set => SetValue(ref controllerListName, value);
    }

    [XmlIgnore]
    [JsonIgnore]
    public bool InvalidControllerListName
    {
        get { return invalidControllerListName; }
        set { invalidControllerListName = value; }
    }

    [XmlIgnore]
    [JsonIgnore]
    public string InvalidControllerListNameError
    {
        get { return invalidControllerListNameError; }
        set { invalidControllerListNameError = value; }
    }

    /// <summary>
    /// Overrides the base auto-property with its own field and, like the base, does not mark
    /// changes.
    /// </summary>
    [JsonIgnore]
    [XmlIgnore]
    public override bool IsSelected
    {
        get { return isSelected; }
        set { isSelected = value; }
    }

    [XmlAttribute(AttributeName = "name")]
    public string Name
    {
        get => name;
        set => SetValue(ref name, value);
    }

    [XmlElement(ElementName = "Domain")]
    public Domain Domain
    {
        get => domain;
        set => SetValue(ref domain, value);
    }

    [XmlElement(ElementName = "Properties")]
    public Properties Properties
    {
        get => properties;
        set => SetValue(ref properties, value);
    }

    /// <summary>
    /// XML attribute domain, separate from the Domain child element; the two live in different
    /// fields and are not kept in step.
    /// </summary>
    [XmlAttribute(AttributeName = "domain")]
    public string _Domain
    {
        get => domainName;
        set => SetValue(ref domainName, value);
    }

    [XmlAttribute(AttributeName = "businessObjectName")]
    public string BusinessObjectName
    {
        get => businessObjectName;
        set => SetValue(ref businessObjectName, value);
    }

    [XmlAttribute(AttributeName = "version")]
    public string Version
    {
        get => version;
        set => SetValue(ref version, value);
    }

    [JsonIgnore]
    [XmlIgnore]
    public bool IsNewBaseEntity { get; set; }
}
