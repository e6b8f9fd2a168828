/*
 * Aggregate operations over a data table, from Count and Sum to Median and Mode.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Enums
{
    public enum ParserDataTableOperationResults
    {
        Count,

        Sum,

        Max,

        Min,

        Average,

        Median,

        Mode
    }
}
