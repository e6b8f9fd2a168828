/*
 * Carries the display values of a KPI grid item: an icon, a value and a target with their titles,
 * plus two navigation properties.
 */
#region

using Silver.Models.Actions;
using Silver.Models.Navigation;

#endregion

namespace Silver.Models.Dashboard.Grid;

public class GridKpiItem : GridSourceBaseItem
{
    /// <summary>
    /// Constant for every instance, overriding the layout type name of the base item.
    /// </summary>
    public override string LayoutTypeName => "Kpi";

    public string Icon { get; set; }

    public string Value { get; set; }

    public string ValueTitle { get; set; }

    public string Target { get; set; }

    public string TargetTitle { get; set; }

    [Obsolete]
    public NewNavigationUrl Navigation { get; set; }

    [UsesVariableName]
    public string NavigationUrl { get; set; }
}
