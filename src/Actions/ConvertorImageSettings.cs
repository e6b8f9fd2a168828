/*
 * Image conversion options: target height and width, an aspect flag, quality defaulting to 100,
 * and positioning defaulting to Stretch.
 */
using Silver.Models.Enums;
using Silver.Models.Template;

namespace Silver.Models.Actions
{
    public class ConvertorImageSettings
    {
        public Sizing Height { get; set; }
        public Sizing Width { get; set; }
        public bool AspectRation { get; set; }
        public int Quality { get; set; } = 100;
        public ImageCompressPositioning ImagePositioning { get; set; } = ImageCompressPositioning.Stretch;
    }
}
