/*
 * Wraps an optional QueryExtensions child element for one Domain source kind; it starts null and
 * is set through SetValue.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "OData")]
public class OData : BaseEditModel
{
    private QueryExtensions queryExtensions;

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
}
