/*
 * Link targets whose names match the HTML target keywords _self, _blank and _parent.
 */
namespace Silver.Models.SilverMenus
{
    public enum MenuItemTargetType
    {
        _self,
        _blank,
        _parent
    }
}
