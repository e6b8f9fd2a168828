/*
 * Where accumulation chart labels go, numbered 0 to 3 in listed order.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public enum AccumulationLabelPosition
    {
        Inside,
        Outside,
        Curved,
        ToolTip
    }
}
