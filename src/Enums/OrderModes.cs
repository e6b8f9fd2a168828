/*
 * Sort modes; None is 0, so an unset value means no sort order.
 */
namespace Silver.Models.Enums
{
    public enum OrderModes
    {
        None,

        Ascending,

        Descending
    }
}
