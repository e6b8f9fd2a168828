/*
 * Grid cell with no settings of its own, shown as "Table Type Switch".
 */
using System;

namespace Silver.Models.Dashboard.Grid
{
    public class GridTableTypeSwitchItem : GridBaseItem
    {
        public override string LayoutTypeName => "Table Type Switch";
    }
}
