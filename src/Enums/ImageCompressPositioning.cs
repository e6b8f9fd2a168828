/*
 * Ways to fit an image into new dimensions, from stretching and fitting to filling or pinning it
 * to a corner. Each member carries a Description attribute with readable text, which can be
 * fetched through reflection for display.
 */
using System.ComponentModel;

namespace Silver.Models.Enums
{
    public enum ImageCompressPositioning
    {
        /// <summary>
        /// Stretch is 0, so it is the value of any unset ImageCompressPositioning field.
        /// </summary>
        [Description("The image is resized to exactly match the new dimensions, possibly distorting the aspect ratio.")]
        Stretch,

        [Description("The image is proportionally resized to fit within the given dimensions, centering it and leaving empty space if necessary.")]
        CenterFit,

        [Description("The image is resized to completely cover the new dimensions, possibly cropping parts of the image.")]
        Fill,

        [Description("The image is aligned to the top-left of the new size, keeping its original proportions and leaving blank areas if necessary.")]
        TopLeft,

        [Description("The image is positioned at the bottom-right, leaving blank areas elsewhere if it does not fully fit.")]
        BottomRight
    }
}
