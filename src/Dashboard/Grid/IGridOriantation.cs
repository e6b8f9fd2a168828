/*
 * Lets a grid element carry a horizontal or vertical orientation setting.
 */
using Silver.Models.Enums;
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public interface IGridOriantation
    {
        Orientation Orientation { get; set; }
    }
}
