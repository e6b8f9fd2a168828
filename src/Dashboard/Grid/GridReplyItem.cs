/*
 * Grid cell shown as "Grid Reply", with a sub-controller flag and an optional template ID.
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridReplyItem : GridBaseItem
    {
        public bool IncludeSubControllers { get; set; }
        public override string LayoutTypeName => "Grid Reply";
        public string? TemplateId { get; set; }
    }
}
