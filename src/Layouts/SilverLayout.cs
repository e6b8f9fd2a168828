/*
 * A named layout made of a list of sections, with list and controller names.
 */
using Silver.Models.EditModel;

namespace Silver.Models.Layouts
{
    public class SilverLayout : BaseEditModel
    {
        public Guid ID { get; set; }
        public string? Name { get; set; }
        public List<ILayoutSection> Sections { get; set; } = new List<ILayoutSection>();
        public string? ListName { get; set; }
        public string? ControllerName { get; set; }
    }
}
