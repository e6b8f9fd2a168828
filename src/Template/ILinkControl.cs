/*
 * A styled card control that links to an Href with a target.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Template
{
    public interface ILinkControl : ICardControl, IUiStyle
    {
        string Href { get; set; }
        string Target { get; set; }
    }
}
