/*
 * Formats a dynamic variable can hold, from JSON and XML to style sheets.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.Enums
{
    public enum DynamicVariableTypes
    {
        silverDynamicInput,

        json,

        xml,

        html,

        scss,

        css
    }
}
