/*
 * User dashboard cell whose layout type enum also supplies its display name. It also holds
 * selected sub-controllers, their view type and a CSS class.
 */
using System;
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridUserDashboardLayoutItem : GridBaseItem
    {
        /// <summary>
        /// Hides the inherited Id with separate storage and a second GUID, so base Id and this Id
        /// hold different values.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public GridUserDashboardLayoutType LayoutType { get; set; }
        public List<string> SelectedSubControllers { get; set; }
        public GridSubControllerViewType SubControllersViewType { get; set; }
        public string CssClass { get; set; }
        /// <summary>
        /// The display name is the enum member's name, so renaming a member changes this label.
        /// </summary>
        public override string LayoutTypeName => LayoutType.ToString();
    }

}
