/*
 * Describes one search filter on a property: a value or a date range, and a comparison operator
 * that falls back to Contains when unset.
 */
namespace Silver.Models;

public class SearchFieldModel
{
    public SearchFieldModel()
    { }

    public SearchFieldModel(string defaultOperator)
    {
        Operator = this.defaultOperator = defaultOperator;
    }
    string defaultOperator;
    public object? Value { get; set; }
    public DateTime? ValueDate { get; set; }
    public string? ValueEnd { get; set; }
    public DateTime? ValueEndDate { get; set; }
    public string PropertyName { get; set; }
    private string? _operator;
    public string Operator { get => _operator ?? "Contains"; set => _operator = value; }
    /// <summary>
    /// With the parameterless constructor, defaultOperator is null and Operator is never null, so
    /// this is false; after new SearchFieldModel("Equals") it stays true until Operator is changed.
    /// </summary>
    public bool DefaultOperator { get => defaultOperator == Operator; }
}
