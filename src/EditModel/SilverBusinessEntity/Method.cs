/*
 * Holds one method reference as two string attributes of a Method element, name and suppress.
 * Methods uses it as a list item, and PreMethods and PostMethods each hold a single one.
 */
using Silver.Models.SilverModels;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Method")]
public class Method : BaseEditModel
{
    private string name;

    private string suppress;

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

    [XmlAttribute(AttributeName = "suppress")]
    public string Suppress
    {
        get
        {
            return suppress;
        }
        set
        {
            suppress = value;
            PropertyChange();
        }
    }
}
