/*
 * Menu layouts: a bar, a column or an accordion, numbered 0–2.
 */
namespace Silver.Models.SilverMenus
{
    public enum MenuType
    {
        MenuBar,

        MenuColumn,

        Accordion
    }
}
