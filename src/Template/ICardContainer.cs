/*
 * A styled card control holding child controls, so containers can nest, with drop, paste, expand
 * and placeholder settings.
 */
using Silver.Models.Enums;
using Silver.Models.SilverMenus;
using Silver.Models.SilverModels;
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;

namespace Silver.Models.Template
{
    public interface ICardContainer : ICardControl, IUiStyle
    {
        ObservableCollection<ICardControl> Controls { get; set; }

        /// <summary>
        /// System.Text.Json skips AllowDrop when serializing and deserializing.
        /// </summary>
        [JsonIgnore]
        bool AllowDrop { get; set; }

        string ContainerPlaceHolder { get; set; }

        bool AllowPaste { get; set; }

        bool Expand { get; set; }

    }
}
