/*
 * Chart kinds for a user dashboard item: accumulation (0) or bar (1).
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard
{
    public enum GridUserDashboardChartTypes
    {
        AccumulationChart,
        BarChart
    }
}
