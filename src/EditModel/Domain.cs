/*
 * Data source of an entity or property, given either as an OleDB table or as an OData resource;
 * both are child elements set through SetValue.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "Domain")]
public class Domain : BaseEditModel
{
    private OleDB oleDB;

    private OData oData;

    [XmlElement(ElementName = "OleDB")]
    public OleDB OleDB
    {
        get => oleDB;
        set => SetValue(ref oleDB, value);
    }

    [XmlElement(ElementName = "OData")]
    public OData OData
    {
        get => oData;
        set => SetValue(ref oData, value);
    }

    public string GetDomainType()
    {
        // OleDB wins when both are set; with neither, the type is the empty string.
        if (OleDB != null)
        {
            return "OleDB";
        }
        else if (OData != null)
        {
            return "OData";
        }
        else
        {
            return "";
        }
    }

    public string GetSourceName()
    {
        // Yields the table name or resource name, which may itself be null; with no source, a
        // fixed fallback text is returned.
        return GetDomainType() switch
        {
            "OleDB" => oleDB?.DataTableName,
            "OData" => oData?.ResourceName,
            _ => "Unrecoginzable resource Name"
        };
    }

}
