/*
 * Carries one dependency's type and name, copied as text from a data row. Each value is read only
 * when the row's table has the matching column; otherwise the property stays null.
 */
using System.Data;

namespace Silver.Models.EditModel;

public class DatabaseObjectDependency
{
    public DatabaseObjectDependency()
    {
    }

    public DatabaseObjectDependency(DataRow row)
    {
        if (row.Table.Columns.Contains("type_desc"))
        {
            Type = row["type_desc"].ToString();
        }

        if (row.Table.Columns.Contains("referenced_entity_name"))
        {
            Name = row["referenced_entity_name"].ToString();
        }
    }

    public string Type { get; set; }

    public string Name { get; set; }

}
