/*
 * Counts the columns that mention a template name in Template, ParentTemplate or RootTemplate. A
 * column that matches in several fields still counts once.
 */
using Silver.Models.Template;

namespace Silver.Models.Layouts
{
    public class LayoutColumns
    {
        public List<LayoutColumn> Columns { get; set; } = new List<LayoutColumn>();


        public int GetTemplateUsageCountCol(string templateName)
        {
            return Columns.Count(col =>
                col.Template == templateName ||
                col.ParentTemplate == templateName ||
                col.RootTemplate== templateName
            );
        }
    }
}
