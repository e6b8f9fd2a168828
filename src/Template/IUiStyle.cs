/*
 * Marks a UI model as carrying a UiStyleBase style.
 */
namespace Silver.Models.Template
{
    public interface IUiStyle
    {
        UiStyleBase Style { get; set; }
    }
}
