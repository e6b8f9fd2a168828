/*
 * Carries one editor completion suggestion, whose Label mirrors Name and turns a null Name into an
 * empty string.
 */
namespace Silver.Models.Actions
{
    public class MonacoSuggestionModel
    {
        public string Label
        {
            get
            {
                return Name ?? "";
            }
        }
        public string Name { get; set; }
        public string Kind { get; set; }
        public string Documentation { get; set; }
        public string InsertText { get; set; }
        public object Range { get; set; }
        public string Id { get; set; }
    }
}
