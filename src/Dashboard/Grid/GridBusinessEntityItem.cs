/*
 * Grid cell for a business entity, with a sub-controller flag and an optional template ID.
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridBusinessEntityItem : GridBaseItem
    {
        public bool IncludeSubControllers { get; set; }
        public override string LayoutTypeName => "Business Entity";
        public string? TemplateId { get; set; }
    }
}
