/*
 * Numeric scope levels for compact specifications, with 0 reserved for Unknown.
 */
namespace Silver.Models.Actions.Compact;

public enum ActionCompactSpecificationScope
{
    Unknown = 0,
    Solution = 1,
    Shared = 2,
    Platform = 3,
    System = 4
}
