/*
 * Source-backed business entity cell for user dashboards, with an optional template ID and a
 * source string.
 */
using Silver.Models.Actions;
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public class GridUserDashboardBusinessEntityItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Business Entity";
        public string? TemplateID { get; set; }
        public string Source { get; set; }
    }
}
