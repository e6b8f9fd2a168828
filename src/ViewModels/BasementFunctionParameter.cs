namespace Silver.Models.ViewModels;

/// <summary>
/// One parameter of a basement function.
/// </summary>
public class BasementFunctionParameter
{
}
