/*
 * Source-backed grid cell naming a controller and an optional business entity list; its layout
 * type name is "Controller".
 */
using Silver.Models.Actions;
using System.Text.Json.Serialization;

namespace Silver.Models.Dashboard.Grid
{
    public class GridBusinessEntityList : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Controller";
        public string ControllerName { get; set; }
        public string? BusinessEntityListName { get; set; }

    }
}
