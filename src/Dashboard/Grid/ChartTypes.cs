/*
 * Lists the chart kinds a grid can use: column charts and bar charts.
 */
using System.Xml.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public enum ChartTypes
    {
        Column,
        Bar
    }
}
