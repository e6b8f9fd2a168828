/*
 * Groups the where, order-by and parameter parts of a query. The where part is created empty with
 * the object, while order-by and parameters start null. Each part has a JSON-hidden Specified flag
 * that is true only when its list is non-null and non-empty, so XmlSerializer omits empty parts.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "QueryExtensions")]
public class QueryExtensions : BaseEditModel
{
    private OrderBy orderBy;
    private Parameters parameters;

    /// <remarks/>
    [XmlElement(ElementName = "Where")]
    public Where Where
    {
        get
        {
            return where;
        }
        set
        {
            SetValue(ref where, value);
        }
    }

    /// <summary>
    /// For example, a Where with zero appends yields false, and no Where element is written.
    /// </summary>
    [JsonIgnore]
    public bool WhereSpecified => where is { Appends: not null } && where.Appends.Count > 0;

    private Where where = new();

    /// <remarks/>
    [XmlElement(ElementName = "OrderBy")]
    public OrderBy OrderBy
    {
        get
        {
            return orderBy;
        }
        set
        {
            SetValue(ref orderBy, value);
        }
    }

    [JsonIgnore]
    public bool OrderBySpecified => orderBy is { Appends: not null } && orderBy.Appends.Count > 0;

    [XmlElement(ElementName = "Parameters")]
    public Parameters Parameters
    {
        get
        {
            return parameters;
        }
        set
        {
            SetValue(ref parameters, value);
        }
    }

    [JsonIgnore]
    public bool ParametersSpecified=> parameters is { Append: not null } && parameters.Append.Count > 0;
}
