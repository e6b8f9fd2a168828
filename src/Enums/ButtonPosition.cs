/*
 * Eight positions around an edge, listed clockwise from the top-left corner.
 */
namespace Silver.Models.Enums
{
    public enum ButtonPosition
    {
        TopLeft,
        Top,
        TopRight,

        Right,

        BottomRight,
        Bottom,
        BottomLeft,

        Left
    }
}
