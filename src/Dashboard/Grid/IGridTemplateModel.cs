/*
 * Holds an optional size, minimum and maximum size and an order number, plus GetSizing, which
 * returns a string.
 */
using Silver.Models.Template;
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public interface IGridTemplateModel
    {
        Sizing? MaxSize { get; set; }
        Sizing? MinSize { get; set; }
        int OrderNumber { get; set; }
        Sizing? Size { get; set; }

        string GetSizing();
    }
}
