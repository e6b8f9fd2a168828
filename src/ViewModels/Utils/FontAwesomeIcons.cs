/*
 * Deserialisation target whose Icons list is read from the JSON icons property.
 */
using Newtonsoft.Json;

namespace Silver.Models.ViewModels.Utils;

public class FontAwesomeIcons
{
    [JsonProperty("icons")]
    public List<FontAwesomeIcon> Icons { get; set; }
}
