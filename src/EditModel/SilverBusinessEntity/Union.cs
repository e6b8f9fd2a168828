/*
 * Describes one Union entry, used as an item of Unions. It holds seven string attributes: a
 * business entity list, row header properties, a row limit, start and end date properties, and
 * title and search properties. All setters assign and then call PropertyChange.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Union")]
public class Union : BaseEditModel
{
    private string businessEntityList;

    private string rowHeaderProperties;

    /// <summary>
    /// A string here, although Planbord.MaxRows is an int. Any text is therefore kept on reading
    /// and nothing limits it to a number, and an absent attribute stays null rather than 0.
    /// </summary>
    private string maxRows;

    /// <summary>
    /// Start and end date properties are separate names. Nothing here checks that both are set or
    /// that they differ.
    /// </summary>
    private string startDateProperty;

    private string endDateProperty;

    private string titleProperty;

    private string searchProperty;

    [XmlAttribute(AttributeName = "businessEntityList")]
    public string BusinessEntityList
    {
        get
        {
            return businessEntityList;
        }
        set
        {
            businessEntityList = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Shares the rowHeaderProperties attribute name with Planbord, but the two values are stored
    /// independently.
    /// </summary>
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
    public string MaxRows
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

    [XmlAttribute(AttributeName = "startDateProperty")]
    public string StartDateProperty
    {
        get
        {
            return startDateProperty;
        }
        set
        {
            startDateProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "endDateProperty")]
    public string EndDateProperty
    {
        get
        {
            return endDateProperty;
        }
        set
        {
            endDateProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "titleProperty")]
    public string TitleProperty
    {
        get
        {
            return titleProperty;
        }
        set
        {
            titleProperty = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "searchProperty")]
    public string SearchProperty
    {
        get
        {
            return searchProperty;
        }
        set
        {
            searchProperty = value;
            PropertyChange();
        }
    }
}
