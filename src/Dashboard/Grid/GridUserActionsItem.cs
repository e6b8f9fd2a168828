/*
 * Grid cell with an orientation and the names of the selected user actions, shown as "User Action
 * Buttons".
 */
using Silver.Models.Enums;
using System;
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridUserActionsItem : GridBaseItem, IGridOriantation
    {
        public Orientation Orientation { get; set; }
        public List<string> SelectedUserActions { get; set; }

        public override string LayoutTypeName => "User Action Buttons";
     }
}
