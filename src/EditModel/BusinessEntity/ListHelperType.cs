namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// The list that fills a setting's drop-down in the designer grid.
    /// </summary>
    public enum ListHelperType
    {
        GroupListHelper,
        BooleanListHelper,
        PropertyDataTypeHelper,
        LabelViewListHelper
    }
}
