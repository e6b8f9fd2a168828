/*
 * Describes a variant by name, UI name, display property and an editable flag, all as XML
 * attributes. Every setter assigns the field and then calls the parameterless PropertyChange. The
 * flag reads false when the attribute is missing. With no Specified flags, string attributes are
 * written whenever they are non-null and the flag is always written.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Variant")]
public class Variant : BaseEditModel
{
    private string name;
    private string uiName;
    private string displayProperty;
    private bool editable;

    /// <remarks/>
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
            PropertyChange();
        }
    }

    /// <remarks/>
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

    /// <remarks/>
    [XmlAttribute(AttributeName = "displayProperty")]
    public string DisplayProperty
    {
        get
        {
            return displayProperty;
        }
        set
        {
            displayProperty = value;
            PropertyChange();
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "editable")]
    public bool Editable
    {
        get
        {
            return editable;
        }
        set
        {
            editable = value;
            PropertyChange();
        }
    }
}
