/*
 * Wraps a single BusinessEntityList child element, null until assigned or deserialized, and sets
 * it through the base class's SetValue.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "MainList")]
public class MainList : BaseEditModel
{
    private BusinessEntityList businessEntityList;

    /// <remarks/>
    [XmlElement(ElementName = "BusinessEntityList")]
    public BusinessEntityList BusinessEntityList
    {
        get
        {
            return businessEntityList;
        }
        set
        {
            SetValue(ref businessEntityList, value);
        }
    }
}
