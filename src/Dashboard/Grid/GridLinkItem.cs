/*
 * Link or button grid cell. Its navigation URL is marked with UsesVariableName, and the
 * constructor creates a button style even when IsButton is false.
 */
using Silver.Models.Actions;
using Silver.Models.SilverModels;

namespace Silver.Models.Dashboard.Grid
{
    public class GridLinkItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Link Button";
        [UsesVariableName]
        public string? NavigationUrl { get; set; }

        public bool IsButton { get; set; }

        public SilverButtonStyle ButtonStyle { get; set; }

        public GridLinkItem()
        {
            ButtonStyle = new SilverButtonStyle();
        }
    }
}
