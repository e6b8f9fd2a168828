/*
 * Kinds of menu entry, from main items and separators to logout, profile and theme selector.
 */
namespace Silver.Models.SilverMenus
{
    public enum MenuItemType
    {
        MainMenuItem,
        SingleItem,
        ListOfItems,
        Seperator,
        Link,
        Logout,
        CustomComponent,
        UserProfile,
        ThemeSelector
    }
}
