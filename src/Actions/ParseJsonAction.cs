using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    /// <summary>
    /// Represents an action that parses JSON data and extracts values from it.
    /// </summary>
    public class ParseJsonAction : BaseAction
    {
        /// <summary>
        /// Gets or sets the parameter containing the JSON string to be parsed.
        /// </summary>
        public SilverParameter JsonParameter { get; set; } = null!;

        /// <summary>
        /// Gets or sets the list of parsing instructions that define how to extract data from the JSON string.
        /// </summary>
        public List<ParseJsonParameter> ParseParameters { get; set; } = new List<ParseJsonParameter>();
    }

    public class ParseJsonParameter
    {
        /// <summary>
        /// The null! default means this must be assigned before use.
        /// </summary>
        public SilverParameter Parameter { get; set; } = null!;
        /// <summary>
        /// Left unset, this defaults to Text, since Text is the first member and so has the value
        /// zero.
        /// </summary>
        public ParseJsonResultType ResultType { get; set; }
    }

    /// <summary>
    /// Members take numeric values by position, so inserting or reordering them changes the value
    /// each name stands for.
    /// </summary>
    public enum ParseJsonResultType
    {
        Text,
        Number,
        Data,
        Boolean,
        JsonObject,
        JsonArray
    }
}
