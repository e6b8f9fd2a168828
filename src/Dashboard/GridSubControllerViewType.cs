/*
 * Ways to show sub controllers: two stacks, accordion or tabs, numbered 0–3.
 */
namespace Silver.Models.Dashboard
{
    public enum GridSubControllerViewType
    {
        SimpleStack,
        ExtendedStack,
        Accordion,
        Tabs
    }
}
