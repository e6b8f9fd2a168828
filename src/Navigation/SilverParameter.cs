/*
 * Holds one navigation parameter as a name, a value and a parameter type, each written as an XML
 * attribute. Every setter stores the new value first and then calls the inherited PropertyChange,
 * so a listener reading the property sees the updated field.
 */
using Silver.Models.EditModel;
using System.Xml.Serialization;

namespace Silver.Models.Navigation;

[XmlType("NavigationSilverParameter")]
public class SilverParameter: BaseEditModel
{ 
    private string? name;
    [XmlAttribute(AttributeName = "name")]
    public string? Name
    {
        get => name;
        set
        {
            name = value;
            PropertyChange();
        }
    }

    private string? _value;

    [XmlAttribute(AttributeName = "value")]
    public string? Value
    {
        get => _value;
        set
        {
            _value = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Defaults to BusinessEntity, so a parameter deserialized without a type attribute keeps that
    /// type.
    /// </summary>
    private NavigationParameterType parameterType = NavigationParameterType.BusinessEntity;

    [XmlAttribute(AttributeName = "type")]
    public NavigationParameterType ParameterType
    {
        get => parameterType;
        set
        {
            parameterType = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// True when Name or Value is set; NewNavigationUrl writes a parameter only then.
    /// </summary>
    public bool ShouldSerialize()
    {
        // Empty strings count the same as null here, so a parameter whose name and value are both
        // empty is left out.
        return !string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(_value);
    }
}
