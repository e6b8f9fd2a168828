/*
 * Names four ways to show sub controllers, numbered 0 to 3.
 */
namespace Silver.Models.Dashboard
{


    public enum DashboardSubControllerViewType
    { 
        SimpleStack = 0,
        ExtendedStack,
        Accordion,
        Tabs

    }
}
