/*
 * Describes a Planbord element: a nested BusinessController and Unions, plus name, caption, search
 * value, row header and row limit attributes. Nested objects are assigned through SetValue, and
 * plain attributes by assignment followed by PropertyChange.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Planbord")]
public class Planbord : BaseEditModel
{
    private BusinessController businessController;

    private Unions unions;

    private string name;

    private string caption;

    private string searchValue;

    private string rowHeaderProperties;

    /// <summary>
    /// An int, unlike the string maxRows on Union. Reading fails on non-integer text, and an absent
    /// attribute leaves 0. The attribute is always written, including when it is 0.
    /// </summary>
    private int maxRows;

    [XmlElement(ElementName = "BusinessController")]
    public BusinessController BusinessController
    {
        get
        {
            return businessController;
        }
        set
        {
            SetValue(ref businessController, value);
        }
    }

    /// <summary>
    /// Unions holds the Union entries, and each of those carries its own rowHeaderProperties and
    /// maxRows as strings.
    /// </summary>
    [XmlElement(ElementName = "Unions")]
    public Unions Unions
    {
        get
        {
            return unions;
        }
        set
        {
            SetValue(ref unions, value);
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

    [XmlAttribute(AttributeName = "caption")]
    public string Caption
    {
        get
        {
            return caption;
        }
        set
        {
            caption = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "searchValue")]
    public string SearchValue
    {
        get
        {
            return searchValue;
        }
        set
        {
            searchValue = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "rowHeaderProperties")]
    public string RowHeaderProperties
    {
        get
        {
            return rowHeaderProperties;
        }
        set
        {
            rowHeaderProperties = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "maxRows")]
    public int MaxRows
    {
        get
        {
            return maxRows;
        }
        set
        {
            maxRows = value;
            PropertyChange();
        }
    }
}
