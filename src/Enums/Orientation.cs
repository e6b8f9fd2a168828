/*
 * Horizontal or vertical layout direction; Horizontal is 0, the default.
 */
namespace Silver.Models.Enums
{
    public enum Orientation
    {
        Horizontal,

        Vertical
    }
}
