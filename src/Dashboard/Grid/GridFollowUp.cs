/*
 * Grid item type with a fixed layout name, a template id and a sub-controller flag.
 */
namespace Silver.Models.Dashboard.Grid
{
    public class GridFollowUp : GridBaseItem
    {
        public override string LayoutTypeName => "Grid follow up";

        /// <summary>
        /// The null! initializer only silences nullable warnings; TemplateId stays null until
        /// assigned.
        /// </summary>
        public string TemplateId { get; set; } = null!;

        public bool IncludeSubControllers { get; set; } = false;
    }

}
