/*
 * Whether a data table parse yields an operation result, a row or a table.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Enums
{
    public enum ParserDataTableResultTypes
    {
        Operation,

        DataRow,

        DataTable
    }
}
