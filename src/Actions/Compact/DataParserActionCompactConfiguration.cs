/*
 * Compact settings for a data parser action: one input specification and a list of parser
 * parameters. Each parameter carries result-type choices for JSON, XML, regex, file casting and
 * data tables, plus optional condition groups. Input and each Parameter start as null!, so they
 * must be assigned before use.
 */
using Silver.Models.Enums;

namespace Silver.Models.Actions.Compact;

public sealed class DataParserActionCompactConfiguration
{
    public DataParserInputTypes InputType { get; set; }
    public ActionCompactParameterSpecification Input { get; set; } = null!;
    public List<ParserParameterCompactSpecification> Parameters { get; set; } = [];
    public List<string> DataTableColumns { get; set; } = [];
    public bool PostSetupBreakpoint { get; set; }
    public bool CancelOnError { get; set; }
}

public sealed class ParserParameterCompactSpecification
{
    public ActionCompactParameterSpecification Parameter { get; set; } = null!;
    public ParserJsonResultType JsonResultType { get; set; }
    public ParserXmlResultTypes XmlResultType { get; set; }
    public ParserRegexResultTypes RegexResultType { get; set; }
    public ActionDataTypes FileCastType { get; set; }
    /// <summary>
    /// Unlike the other result types, this one starts as DataTable rather than the enum's zero
    /// value.
    /// </summary>
    public ParserDataTableResultTypes DataTableResultType { get; set; } = ParserDataTableResultTypes.DataTable;
    public ParserDataTableDataRowResults DataRowResult { get; set; }
    public ParserDataTableOperationResults Operation { get; set; }
    /// <summary>
    /// Condition groups, empty by default.
    /// </summary>
    public List<ActionCompactConditionGroupSpecification> Any { get; set; } = [];
    public string? CalculationColumn { get; set; }
    public int Index { get; set; }
}
