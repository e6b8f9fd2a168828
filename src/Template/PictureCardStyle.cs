/*
 * Style variant that carries a cover type string without raising change notification.
 */
namespace Silver.Models.Template
{
    public class PictureCardStyle : UiStyleBase
    {
        public string CoverType { get; set; }
    }
}
