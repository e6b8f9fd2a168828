/*
 * Builds column descriptions from schema DataRows. DbKeyColumnInfo copies four key-usage fields.
 * DbColumnInfo copies column metadata, looks the column up in the first table of a key-columns
 * DataSet to set IsKey, CONSTRAINT_NAME and IsPrimary, and parses its numeric fields leniently.
 * Its two type methods translate between database type names and the entries of
 * SilverOptions.DataTypeOptions, falling back to a short built-in switch.
 */
using System.Data;
using Silver.Constants;

namespace Silver.Models;
public class DbKeyColumnInfo
{
    public DbKeyColumnInfo() { }
    /// <summary>
    /// Each named column must exist in the row or the indexer throws; a DBNull cell becomes an
    /// empty string through ToString.
    /// </summary>
    public DbKeyColumnInfo(DataRow row)
    {
        TABLE_CATALOG = row["TABLE_CATALOG"].ToString();
        TABLE_NAME = row["TABLE_NAME"].ToString();
        COLUMN_NAME = row["COLUMN_NAME"].ToString();
        CONSTRAINT_CATALOG = row["CONSTRAINT_CATALOG"].ToString();
    }
    public string CONSTRAINT_CATALOG { get; set; }
    public string COLUMN_NAME { get; set; }
    public string TABLE_NAME { get; set; }
    public string TABLE_CATALOG { get; set; }
}
public class DbColumnInfo
{
    public DbColumnInfo() { }
    public DbColumnInfo(DataRow dataRow, DataSet KeyColumnsTableDS)
    {
        try
        {
            this.TABLE_CATALOG = dataRow["TABLE_CATALOG"].ToString();
            this.TABLE_NAME = dataRow["TABLE_NAME"].ToString();
            this.COLUMN_NAME = dataRow["COLUMN_NAME"].ToString();
            this.Column_Default = dataRow["Column_Default"].ToString();
            int value;

            // When the DataSet is null or has no tables, the key lookup is skipped and IsKey and
            // IsPrimary stay false.
            if (KeyColumnsTableDS != null && KeyColumnsTableDS.Tables != null && KeyColumnsTableDS.Tables.Count > 0)
            {
                // Matches on TABLE_NAME and COLUMN_NAME only, not on schema or catalog, and the
                // first matching row wins.
                var keyRow = KeyColumnsTableDS.Tables[0].AsEnumerable()
                    .FirstOrDefault(row => this.TABLE_NAME == row.Field<string>("TABLE_NAME")
                    && this.COLUMN_NAME == row.Field<string>("COLUMN_NAME"));
                if (keyRow != null)
                {
                    this.IsKey = true;
                    this.CONSTRAINT_NAME = keyRow["CONSTRAINT_NAME"].ToString();
                }
                // Short-circuiting on IsKey keeps a null CONSTRAINT_NAME from being read; for
                // example, PK_Orders gives IsPrimary true, while FK_Orders_Customers leaves it
                // false.
                this.IsPrimary = this.IsKey && this.CONSTRAINT_NAME.StartsWith("PK");
            }
            // The single value variable is reused by all six parses; an empty or non-integer cell,
            // such as DBNull, fails TryParse and leaves that nullable property null.
            if (int.TryParse(dataRow["NUMERIC_PRECISION"].ToString(), out value))
                this.NUMERIC_PRECISION = value;
            if (int.TryParse(dataRow["SEED_VALUE"].ToString(), out value))
                this.SEED_VALUE = value;
            if (int.TryParse(dataRow["INCREMENT_VALUE"].ToString(), out value))
                this.INCREMENT_VALUE = value;
            if (int.TryParse(dataRow["ORDINAL_POSITION"].ToString(), out value))
                this.ORDINAL_POSITION = value;
            if (int.TryParse(dataRow["DATETIME_PRECISION"].ToString(), out value))
                this.DATETIME_PRECISION = value;
            if (int.TryParse(dataRow["CHARACTER_MAXIMUM_LENGTH"].ToString(), out value))
                this.CHARACTER_MAXIMUM_LENGTH = value;

            // Only the exact string YES counts as nullable; anything else, including yes or an
            // empty cell, gives false.
            this.IS_NULLABLE = dataRow["IS_NULLABLE"].ToString() == "YES" ? true : false;
            this.DATA_TYPE = dataRow["DATA_TYPE"].ToString();
            this.TABLE_SCHEMA = dataRow["TABLE_SCHEMA"].ToString();
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Tries DATA_TYPE as a key of DataTypeOptions first, then returns it unchanged if it already
    /// appears as a value. Otherwise it maps varchar and nvarchar to string, varbinary to
    /// oledbimage and tinyint to boolean; any other type yields null.
    /// </summary>
    public string GetSilverDataType()
    {
        if (SilverOptions.DataTypeOptions.ContainsKey(DATA_TYPE))
        {
            return SilverOptions.DataTypeOptions[DATA_TYPE];
        }
        else if (SilverOptions.DataTypeOptions.ContainsValue(DATA_TYPE))
        {
            return DATA_TYPE;
        }
        else
        {
            switch (DATA_TYPE)
            {
                case "varchar":
                case "nvarchar":
                    return "string";
                case "varbinary":
                    return "oledbimage";
                case "tinyint":
                    return "boolean";
            }
        }
        return null;
    }

    /// <summary>
    /// Maps the given type when it is a known key; otherwise, as for a null type, it falls back
    /// to the column's own DATA_TYPE.
    /// </summary>
    public string GetDatabaseDataType(string? silverDataType)
    {
        if (silverDataType != null && SilverOptions.DataTypeOptions.ContainsKey(silverDataType))
        {
            return SilverOptions.DataTypeOptions[silverDataType];
        }
        else if (SilverOptions.DataTypeOptions.ContainsValue(DATA_TYPE))
        {
            return DATA_TYPE;
        }
        else
        {
            switch (DATA_TYPE)
            {
                case "varchar":
                case "nvarchar":
                    return "string";
                case "varbinary":
                    return "oledbimage";
                case "tinyint":
                    return "boolean";
            }
        }
        return null;
    }

    public string TABLE_CATALOG { get; set; }
    public string TABLE_NAME { get; set; }
    public string COLUMN_NAME { get; set; }

    /// <summary>
    /// Both flags are filled by the DataRow constructor from the key-columns lookup and stay false
    /// when no key row matches.
    /// </summary>
    public bool IsPrimary { get; set; }
    public bool IsKey { get; set; }

    public int? ORDINAL_POSITION { get; set; }

    public int? DATETIME_PRECISION { get; set; }

    public int? NUMERIC_PRECISION { get; set; }
    public bool IS_NULLABLE { get; set; }
    public string DATA_TYPE { get; set; }
    public bool IsNewColumn { get; set; } = false;
    public string CONSTRAINT_NAME { get; set; }
    public string TABLE_SCHEMA { get; set; }
    public int? CHARACTER_MAXIMUM_LENGTH { get; set; }
    public string Column_Default { get; set; }
    public int? SEED_VALUE { get; set; }
    public int? INCREMENT_VALUE { get; set; }
}
