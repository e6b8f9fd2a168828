/*
 * Contract that every set-variable item meets, so actions can hold mixed item kinds.
 */
using Silver.Models.SilverModels;

namespace Silver.Models.Actions;

public interface ISetVariableItem
{
    string SetVariableID { get; set; }
    bool IsUpdate { get; set; }
    string TargetVariable { get; set; }
    SilverParameter Input { get; set; }
}
