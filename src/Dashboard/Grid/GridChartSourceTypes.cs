/*
 * Kinds of source a grid chart can take, numbered 0 to 3.
 */
namespace Silver.Models.Dashboard.Grid
{
    public enum GridChartSourceTypes
    {
        Controller,
        Lookup,
        Method,
        Odata
    }
}
