namespace Silver.Models.Actions;

/// <summary>
/// Marks an action that ends its branch, such as a return, a break or a navigation.
/// </summary>
public interface IEndingAction
{
}
