/*
 * Wraps the query extensions for one Domain source kind; the extensions are created empty with the
 * object.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "OleDB")]
public class OleDB : BaseEditModel
{
    private QueryExtensions queryExtensions = new();

    /// <remarks/>
    [XmlElement(ElementName = "QueryExtensions")]
    public QueryExtensions QueryExtensions
    {
        get
        {
            return queryExtensions;
        }
        set
        {
            SetValue(ref queryExtensions, value);
        }
    }

    /// <summary>
    /// True when at least one of the where, order-by or parameter lists has entries, so an empty
    /// QueryExtensions counts as unspecified.
    /// </summary>
    [JsonIgnore]
    public bool QueryExtensionsSpecified => this.QueryExtensions is not null &&
                                            (this.QueryExtensions.OrderBySpecified || this.QueryExtensions.ParametersSpecified || this.QueryExtensions.WhereSpecified);
}
