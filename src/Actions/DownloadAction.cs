/*
 * Defines a user-facing download step built from two parameters: a file name that may embed
 * variable names, and the file data, which may refer to an incoming variable by id. Rename queries
 * scan only the file name and id queries only the file data; both then add the base class's
 * results. Validate reports a missing name and a missing data source.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions;
public class DownloadAction : BaseAction, IUserInteractive, ICancelOnErrorAction, IActionExecutionResult
{
    private SilverParameter fileName;
    private SilverParameter fileData;

    [JsonIgnore]
    public override string DisplayName { get; set; } = "Download";
    /// <summary>
    /// Creating both parameters here lets the members below dereference FileName.Value and
    /// FileData.Value without null checks; the assignments go through the property setters and
    /// SetValue.
    /// </summary>
    public DownloadAction()
    {
        this.FileName = new SilverParameter();
        this.FileData = new SilverParameter();
    }
    [UsesVariableName]
    public SilverParameter FileName { get => fileName; set => this.SetValue(ref fileName, value); }

    [UsesVariableName]
    [IsIncomingVariable]
    [UsesVariableId]
    public SilverParameter FileData { get => fileData; set => this.SetValue(ref fileData, value); }
    public bool CancelOnError { get; set; }

    public override List<VariableInUseLog> VariableNameIsInUse(String variableName, string newVariableName = null)
    {
        var result = new List<VariableInUseLog>();
        // This is a substring match, so renaming "Id" to "Key" rewrites every occurrence inside
        // the file name.
        if (this.FileName.Value != null && this.FileName.Value.Contains(variableName))
        {
            if (newVariableName != null)
            {
                FileName.Value = FileName.Value.Replace(variableName, newVariableName);
            }
            result.Add(new VariableInUseLog { Action = this, PropertyName = "FileName", VariableValue = FileName.Value });
        }

        var fromBase = base.VariableNameIsInUse(variableName, newVariableName);
        result.AddRange(fromBase);
        return result;
    }

    public override List<VariableInUseLog> VariableIdInUse(string variableId)
    {
        var result = new List<VariableInUseLog>();
        // Only an IncomingVariables data source holds a variable id; any other type never matches.
        if (this.FileData.ParameterType == SilverParameterType.IncomingVariables && this.FileData.Value == variableId)
        {
            result.Add(new VariableInUseLog { Action = this, PropertyName = "FileData", VariableValue = $"Variable is targeted in {DisplayName} {Name}" });
        }

        var fromBase = base.VariableIdInUse(variableId);
        result.AddRange(fromBase);
        return result;
    }

    public override SilverActionResult Validate()
    {
        var result = base.Validate();
        if (string.IsNullOrEmpty(FileName.Value))
        {
            result.Errors.Add(new Error("Download action's file name is not set!", ActionId));
        }

        // An empty data value adds an error only for the Security and IncomingVariables types; any
        // other parameter type with an empty Value passes.
        if (string.IsNullOrEmpty(FileData.Value))
        {


            if (FileData.ParameterType == SilverParameterType.Security)
            {
                result.Errors.Add(new Error("No property is selected from security to fill in the data!", ActionId));
            }

            if (FileData.ParameterType == SilverParameterType.IncomingVariables)
            {
                result.Errors.Add(new Error("No incoming variable is selected to fill in the data!", ActionId));
            }
        }

        return result;
    }
}
