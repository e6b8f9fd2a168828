/*
 * OleDB source settings written as three XML attributes; each setter goes through SetValue, so
 * changed values mark the model and notify any attached tracker.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "OleDB")]
public class OleDB : BaseEditModel
{
    private string dataColumnName;

    private string dataTableName;

    private string oleDBIdentifier;

    [XmlAttribute(AttributeName = "oleDBIdentifier")]
    public string OleDBIdentifier
    {
        get => oleDBIdentifier;
        set => SetValue(ref oleDBIdentifier, value);
    }

    [XmlAttribute(AttributeName = "dataTableName")]
    public string DataTableName
    {
        get => dataTableName;
        set => SetValue(ref dataTableName, value);
    }

    [XmlAttribute(AttributeName = "dataColumnName")]
    public string DataColumnName
    {
        get => dataColumnName;
        set => SetValue(ref dataColumnName, value);
    }
}
