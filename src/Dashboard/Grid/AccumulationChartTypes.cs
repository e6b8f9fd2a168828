/*
 * Shapes for accumulation charts, with Pie as 0 and Pyramid as 1.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public enum AccumulationChartTypes
    {
        Pie,
        Pyramid
    }
}
