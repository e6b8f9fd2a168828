/*
 * OData source settings written as four XML attributes of the OData element; each setter goes
 * through SetValue, so a real change marks the model and reaches any attached tracker.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "OData")]
public class OData : BaseEditModel
{
    private string serviceName;

    private string identifier;

    private string resourceName;

    private string property;

    [XmlAttribute(AttributeName = "serviceName")]
    public string ServiceName
    {
        get => serviceName;
        set => SetValue(ref serviceName, value);
    }

    [XmlAttribute(AttributeName = "identifier")]
    public string Identifier
    {
        get => identifier;
        set => SetValue(ref identifier, value);
    }

    [XmlAttribute(AttributeName = "resourceName")]
    public string ResourceName
    {
        get => resourceName;
        set => SetValue(ref resourceName, value);
    }

    [XmlAttribute(AttributeName = "property")]
    public string Property
    {
        get => property;
        set => SetValue(ref property, value);
    }
}
