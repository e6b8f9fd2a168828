/*
 * Holds one transformation as six string attributes of a Transformation element: domain and domain
 * identifier, a property name and value, and target and return property names. Every setter
 * assigns and then calls PropertyChange without checking the value, so empty or null strings are
 * accepted. Null ones are omitted when written.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Transformation")]
public class Transformation : BaseEditModel
{
    private string basementDomain;

    private string basementDomainIdentifier;

    private string propertyName;

    private string propertyValue;

    private string targetProperty;

    private string returnProperty;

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

    [XmlAttribute(AttributeName = "propertyName")]
    public string PropertyName
    {
        get
        {
            return propertyName;
        }
        set
        {
            propertyName = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// The value is kept as text whatever type the named property has, and nothing here converts
    /// it.
    /// </summary>
    [XmlAttribute(AttributeName = "propertyValue")]
    public string PropertyValue
    {
        get
        {
            return propertyValue;
        }
        set
        {
            propertyValue = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Target and return property are independent strings. Nothing here requires them to differ or
    /// to name existing properties.
    /// </summary>
    [XmlAttribute(AttributeName = "targetProperty")]
    public string TargetProperty
    {
        get
        {
            return targetProperty;
        }
        set
        {
            targetProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "returnProperty")]
    public string ReturnProperty
    {
        get
        {
            return returnProperty;
        }
        set
        {
            returnProperty = value;
            PropertyChange();
        }
    }
}
