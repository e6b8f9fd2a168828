/*
 * Defines the XML-mapped pieces of a lookup query. LookupAppend is one entry, used as a select
 * column, a where condition or a sort key. LookupSelect and LookupOrderBy wrap observable lists of
 * these entries, and QueryExtensions gathers the select, where, order-by, group-by and aggregate
 * sections. Setters report edits through PropertyChange, SetValue or MarkChanged, and each list
 * wrapper keeps its collection-changed handler on whichever list is current. The paired Specified
 * properties let XmlSerializer skip empty or default-valued parts.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.Lookup;

[XmlRoot(ElementName = "Append")]
public class LookupAppend : BaseEditModel
{
    [XmlAttribute("inValues")]
    public string InValues
    {
        get => inValues;
        set => SetValue(ref inValues, value);
    }

    private string inValues;

    /// <summary>
    /// With DefaultValue(false), XmlSerializer omits the searchField attribute while the value is
    /// false.
    /// </summary>
    [XmlAttribute("searchField")]
    [System.ComponentModel.DefaultValue(false)]
    public bool SearchField
    {
        get => searchField;
        set => SetValue(ref searchField, value);
    }

    private bool searchField;

    /// <summary>
    /// XmlIgnore keeps this out of the XML, so after loading it stays null until the caller sets
    /// it. FieldName's header copy only happens if this was set first.
    /// </summary>
    [XmlIgnore]
    public TypesOfAppend? AppendType {get; set;}
    public enum TypesOfAppend
    {
        Select = 0,
        Where = 1,
        Order = 2
    }

    private string fieldName;
    [XmlAttribute(AttributeName = "fieldName")]
    public string FieldName
    {
        get => fieldName;
        // When AppendType is already Select and no header exists, the field name doubles as the
        // header. For example, setting FieldName to "Price" on a new select entry leaves
        // ColumnHeaderText as "Price". An earlier header, or any later FieldName change, leaves
        // the header untouched.
        set
        {
            fieldName = value;
            if (columnHeaderText == null && AppendType == TypesOfAppend.Select)
            {
                columnHeaderText = value;
            }
            PropertyChange();
        }
    }

    /// <summary>
    /// Every state other than Ascending, None included, becomes Ascending. So toggling from None
    /// gives Ascending, and a second toggle gives Descending.
    /// </summary>
    public void ToggleOrderMode()
    {
        if (OrderDirection == Models.Enums.OrderModes.Ascending)
        {
            OrderDirection = Models.Enums.OrderModes.Descending;
        }
        else
        {
            OrderDirection = Models.Enums.OrderModes.Ascending;
        }
    }
    
    private string columnHeaderText;
    [XmlAttribute(AttributeName = "columnHeaderText")]
    public string ColumnHeaderText
    {
        get => columnHeaderText;
        set
        {
            columnHeaderText = value;
            PropertyChange();
        }
    }

    private string @operator;
    [XmlAttribute(AttributeName = "operator")]
    public string Operator
    {
        get => @operator;
        set
        {
            @operator = value;
            PropertyChange();
        }
    }

    private string fieldValue;
    [XmlAttribute(AttributeName = "fieldValue")]
    public string FieldValue
    {
        get => fieldValue;
        set
        {
            fieldValue = value;
            PropertyChange();
        }
    }

    [XmlIgnore]
    public string TestInput {get; set;}

    private string dataType;
    [XmlAttribute(AttributeName = "dataType")]
    public string DataType
    {
        get => dataType;
        set
        {
            dataType = value;
            PropertyChange();
        }
    }

    [XmlIgnore]
    public Models.Enums.OrderModes OrderDirection

    {
        get => direction;
        set
        {
            direction = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// The XML text maps to the enum. Descending is written as "DESC" and every other state as
    /// null, which XmlSerializer omits. When reading back, "DESC" gives Descending and null gives
    /// None. Any other text, such as "ASC" or lower-case "desc", gives Ascending because the
    /// comparison is exact.
    /// </summary>
    [XmlAttribute(AttributeName = "direction")]
    public string Direction
    {
        get => OrderDirection switch
            {
                Models.Enums.OrderModes.Ascending => null, // ASC is default
                Models.Enums.OrderModes.Descending => "DESC",
                _ => null
            };
        set
        {
            if (value == null)
            {
                OrderDirection = Models.Enums.OrderModes.None;
            }
            else if(value == "DESC")
            {
                OrderDirection = Models.Enums.OrderModes.Descending;
            }
            else
            {
                OrderDirection = Models.Enums.OrderModes.Ascending;
            }
            PropertyChange();
        }
    }

    /// <summary>
    /// Ascending is also what an entry keeps when the XML has no direction attribute, since the
    /// setter is then never called.
    /// </summary>
    private Models.Enums.OrderModes direction = Models.Enums.OrderModes.Ascending;

    /// <summary>
    /// XmlSerializer writes the direction attribute only when this is true. JsonIgnore keeps this
    /// helper out of JSON.
    /// </summary>
    [JsonIgnore]
    public bool DirectionSpecified => OrderDirection != Models.Enums.OrderModes.Ascending; // Ascending is default
}

/// <summary>
/// The field initializer creates the list and the constructor subscribes to it, so a new instance
/// already reports list changes.
/// </summary>
[XmlRoot(ElementName = "Select")]
public class LookupSelect : BaseEditModel
{
    public LookupSelect()
    {
        append.CollectionChanged += Property_CollectionChanged;
    }

    [XmlElement(ElementName = "Append")]
    public System.Collections.ObjectModel.ObservableCollection<LookupAppend> Append
    {
        get => append;
        // The handler is detached from the outgoing list before the swap, and a null value becomes
        // an empty list. The handler is then attached to the new list, so the replaced list no
        // longer reaches Property_CollectionChanged.
        set
        {
            if (append != null)
                append.CollectionChanged -= Property_CollectionChanged;
            append = value ?? new();
            append.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(append);
            MarkChanged();
        }
    }
    
    private System.Collections.ObjectModel.ObservableCollection<LookupAppend> append = new (); 
}

/// <summary>
/// Same list-wrapping pattern as LookupSelect, holding the sort entries.
/// </summary>
[XmlRoot(ElementName = "OrderBy")]
public class LookupOrderBy : BaseEditModel
{
    public LookupOrderBy()
    {
        append.CollectionChanged += Property_CollectionChanged;
    }

    [XmlElement(ElementName = "Append")]
    public System.Collections.ObjectModel.ObservableCollection<LookupAppend> Append
    {
        get => append;
        set
        {
            if (append != null)
                append.CollectionChanged -= Property_CollectionChanged;
            append = value ?? new ();
            append.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(append);
            MarkChanged();
        }
    }
    
    private System.Collections.ObjectModel.ObservableCollection<LookupAppend> append = new (); 
}

[XmlRoot(ElementName = "QueryExtensions")]
public class QueryExtensions : BaseEditModel
{
    /// <summary>
    /// A null value is replaced by a fresh instance, so GroupBy and Aggregate never become null
    /// through their setters. Select, Where and OrderBy accept null.
    /// </summary>
    [XmlElement(ElementName = "GroupBy")]
    public LookupGroupByEditModel GroupBy
    {
        get => groupBy;
        set => SetValue(ref groupBy, value ?? new LookupGroupByEditModel());
    }

    /// <summary>
    /// Each Specified check also guards against null, so a missing or empty section is left out of
    /// the XML. For example, a Select with zero Append entries gives false.
    /// </summary>
    [JsonIgnore]
    public bool GroupBySpecified => groupBy != null && groupBy.Columns.Count > 0;
    
    [XmlElement(ElementName = "Aggregate")]
    public LookupAggregateEditModel Aggregate
    {
        get => aggregate;
        set => SetValue(ref aggregate, value ?? new LookupAggregateEditModel());
    }

    [JsonIgnore]
    public bool AggregateSpecified => aggregate != null && aggregate.Columns.Count > 0;
    
    [XmlElement(ElementName = "Select")]
    public LookupSelect Select
    {
        get => select;
        set => SetValue(ref select, value);
    }
    
    [JsonIgnore]
    public bool SelectSpecified => select != null && select.Append != null && select.Append.Count > 0;


    [XmlElement(ElementName = "Where")]
    public LookupWhere Where
    {
        get => @where;
        set => SetValue(ref @where, value);
    }

    [JsonIgnore]
    public bool WhereSpecified => @where != null && @where.Append != null && @where.Append.Count > 0;

    [XmlElement(ElementName = "OrderBy")]
    public LookupOrderBy OrderBy
    {
        get => orderBy;
        set => SetValue(ref orderBy, value);
    }

    [JsonIgnore]
    public bool OrderBySpecified => orderBy != null && orderBy.Append != null && orderBy.Append.Count > 0;

    private LookupSelect select = new ();
    private LookupOrderBy orderBy = new();
    private LookupWhere @where = new();
    private LookupAggregateEditModel aggregate = new();
    private LookupGroupByEditModel groupBy = new();
}

/// <summary>
/// These three classes add no members. Each only gives LookupDomainEditModel its own XML root
/// element name.
/// </summary>
[XmlRoot(ElementName = "OleDB")]
public class OleDB : LookupDomainEditModel
{
    
}
[XmlRoot(ElementName = "OData")]
public class ODataLookupEditModel : LookupDomainEditModel
{
    
}

[XmlRoot(ElementName = "ExactOnline")]
public class ExactOnlineLookupEditModel : LookupDomainEditModel
{
    
}
