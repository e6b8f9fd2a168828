namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// The designer tab a setting is shown on.
    /// </summary>
    public enum TabType
    {
        Define,
        Display
    }
}
