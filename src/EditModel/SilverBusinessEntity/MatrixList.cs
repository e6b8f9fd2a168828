/*
 * Describes a matrix configuration as attributes of a MatrixList element, with an optional nested
 * Variants element. It names an x list and a y list, each with a key property and a header, plus a
 * matrix entity and x, y and display property names. This class only stores those names and does
 * not check them against anything. String attributes are omitted when null, while the two bool
 * attributes, Editable and Visible, are always written. Setters either assign and call
 * PropertyChange or hand the nested Variants object to SetValue.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "MatrixList")]
public class MatrixList : BaseEditModel
{
    private Variants variants;

    private string basementDomain;

    private string basementDomainIdentifier;

    private string name;

    private string uiName;

    /// <summary>
    /// The x side is set by three separate strings: the list, its key property and a column header.
    /// Nothing here checks that they agree.
    /// </summary>
    private string xList;

    private string xListKeyProperty;

    private string xListColHeader;

    /// <summary>
    /// The y side mirrors the x side, with a row header in place of a column header.
    /// </summary>
    private string yList;

    private string yListKeyProperty;

    private string yListRowHeader;

    private string matrixEntity;

    private string xProperty;

    private string yProperty;

    private string displayProperty;

    /// <summary>
    /// A bool, so on reading the attribute must hold an xs:boolean value such as true, false, 1 or
    /// 0. Any other text makes deserialization fail, and an absent attribute leaves false.
    /// </summary>
    private bool editable;

    private string editMode;

    private string fillAutomatically;

    /// <summary>
    /// Also a bool, unlike the string visible of Export. Because it is a value type with no null
    /// case, this attribute is always written, false included.
    /// </summary>
    private bool visible;

    [XmlElement(ElementName = "Variants")]
    public Variants Variants
    {
        get
        {
            return variants;
        }
        set
        {
            // Variants goes through SetValue like the other nested elements. When it is null, no
            // Variants element is written.
            SetValue(ref variants, value);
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

    [XmlAttribute(AttributeName = "xList")]
    public string XList
    {
        get
        {
            return xList;
        }
        set
        {
            xList = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "xListKeyProperty")]
    public string XListKeyProperty
    {
        get
        {
            return xListKeyProperty;
        }
        set
        {
            xListKeyProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "xListColHeader")]
    public string XListColHeader
    {
        get
        {
            return xListColHeader;
        }
        set
        {
            xListColHeader = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "yList")]
    public string YList
    {
        get
        {
            return yList;
        }
        set
        {
            yList = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "yListKeyProperty")]
    public string YListKeyProperty
    {
        get
        {
            return yListKeyProperty;
        }
        set
        {
            yListKeyProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "yListRowHeader")]
    public string YListRowHeader
    {
        get
        {
            return yListRowHeader;
        }
        set
        {
            yListRowHeader = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "matrixEntity")]
    public string MatrixEntity
    {
        get
        {
            return matrixEntity;
        }
        set
        {
            matrixEntity = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "xProperty")]
    public string XProperty
    {
        get
        {
            return xProperty;
        }
        set
        {
            xProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "yProperty")]
    public string YProperty
    {
        get
        {
            return yProperty;
        }
        set
        {
            yProperty = value;
            PropertyChange();
        }
    }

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
            // No comparison is made, so PropertyChange runs even when the new value equals the old
            // one.
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "editMode")]
    public string EditMode
    {
        get
        {
            return editMode;
        }
        set
        {
            editMode = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Kept as a string even though Editable and Visible are bools, so the type does not limit its
    /// accepted values.
    /// </summary>
    [XmlAttribute(AttributeName = "fillAutomatically")]
    public string FillAutomatically
    {
        get
        {
            return fillAutomatically;
        }
        set
        {
            fillAutomatically = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "visible")]
    public bool Visible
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
