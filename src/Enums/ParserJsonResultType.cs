/*
 * Shapes a JSON parse result can take, in single and array forms.
 */
namespace Silver.Models.Enums
{
    public enum ParserJsonResultType
    {
        Text,

        TextArray,

        Number,

        NumberArray,

        Data,

        Boolean,

        Json,

        JsonArray
    }
}
