/*
 * Kinds of item a user dashboard layout can hold, numbered 0 to 5.
 */
namespace Silver.Models.Dashboard
{
    public enum GridUserDashboardLayoutType 
    {
        List,
        Chart,
        BusinessEntity,
        BusinessEntitySubControllers,
        DashboardLayoutSwitcher,
        Button,
    }
}
