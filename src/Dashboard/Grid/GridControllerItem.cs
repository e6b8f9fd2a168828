/*
 * A grid source item whose layout type name is always "Controller" and which carries a controller
 * name.
 */
using System.Xml.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public class GridControllerItem : GridSourceBaseItem
    {
        private const string _type = "Controller";
        public override string LayoutTypeName => _type;

        public string ControllerName { get; set; }
    }
}
