/*
 * Selects a row by First, Last or IndexOf, numbered 0 to 2.
 */
namespace Silver.Models.Enums
{
    public enum ParserDataTableDataRowResults
    {
        First,

        Last,

        IndexOf,
    }
}
