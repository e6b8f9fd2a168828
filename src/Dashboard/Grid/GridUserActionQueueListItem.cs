/*
 * Grid cell with no settings of its own, shown as "UserAction Queue List".
 */
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridUserActionQueueListItem : GridBaseItem
    {
        public override string LayoutTypeName => "UserAction Queue List";
    }
}
