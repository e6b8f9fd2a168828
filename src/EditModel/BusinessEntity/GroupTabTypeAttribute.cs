namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Places a setting on a designer tab.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GroupTabTypeAttribute : Attribute
    {
        public GroupTabTypeAttribute(TabType tabType)
        {
            TabType = tabType;
        }

        public TabType TabType { get; }
    }
}
