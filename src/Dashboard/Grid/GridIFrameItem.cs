/*
 * Obsolete grid item that reports the layout type "Iframe" and carries one navigation URL as its
 * source.
 */
using System;
using Silver.Models.Navigation;

namespace Silver.Models.Dashboard.Grid
{
    [Obsolete]
    public class GridIFrameItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Iframe";

        public NewNavigationUrl Source { get; set; }
    }
}
