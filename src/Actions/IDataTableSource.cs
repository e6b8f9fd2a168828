/*
 * Exposes a settable list of column names for a data table.
 */
namespace Silver.Models.Actions
{
    public interface IDataTableSource
    {
        List<string> DataTableColumns { get; set; }
    }
}
