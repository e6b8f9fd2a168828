/*
 * Holds a Terms element, query extensions and a listNameTermID attribute for one Domain source
 * kind. Both child elements start null and their setters use SetValue, while the attribute setter
 * stores the value first and then calls the parameterless PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "ESERepository")]
public class ESERepository : BaseEditModel
{
    private Terms terms;
    private QueryExtensions queryExtensions;
    private string listNameTermId;

    /// <remarks/>
    [XmlElement(ElementName = "Terms")]
    public Terms Terms
    {
        get
        {
            return terms;
        }
        set
        {
            SetValue(ref terms, value);
        }
    }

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

    /// <remarks/>
    [XmlAttribute(AttributeName = "listNameTermID")]
    public string ListNameTermID
    {
        get
        {
            return listNameTermId;
        }
        set
        {
            // The value is stored before the notification, so PropertyChange runs with the new
            // value already in place.
            listNameTermId = value;
            PropertyChange();
        }
    }
}
