/*
 * Nests function metadata in four levels: a configuration holds metadata entries, each entry holds
 * function groups with a return type, and each group lists functions with a description, an
 * example usage and parameters.
 */
namespace Silver.Models.ViewModels;

public class BasementFunction
{
    public string name { get; set; }
    public string description { get; set; }
    public string exampleUsage { get; set; }
    public IList<BasementFunctionParameter> Parameters { get; set; }
}

public class BasementFunctionGroup
{
    public string name { get; set; }
    public string returnType { get; set; }
    public IList<BasementFunction> BasementFunction { get; set; }
}

public class BasementCallsMetaData
{
    public string name { get; set; }
    public string description { get; set; }
    public IList<BasementFunctionGroup> FunctionGroup { get; set; }
}

public class BasementCallsMetaDataConfiguration
{
    public IList<BasementCallsMetaData> BasementCallsMetaData { get; set; }
}
