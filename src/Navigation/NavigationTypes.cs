/*
 * Three navigation kinds; with default numbering, Url is 0, Application 1 and Navigate 2.
 */
namespace Silver.Models.Navigation
{
    public enum NavigationTypes
    {
        Url,
        Application,
        Navigate
    }
}
