/*
 * Two small contracts. Entity actions carry notification and error suppress flags and an optional
 * target name. Entity form actions carry one upsert flag.
 */
namespace Silver.Models.Actions;

public interface IEntityAction
{
    public bool SuppressNotification { get; set; }
    public bool SuppressError { get; set; }
    public string? TargetName { get; set; }
}

public interface IEntityFormAction
{
    public bool UpsertOnConfirm { get; set; }
}
