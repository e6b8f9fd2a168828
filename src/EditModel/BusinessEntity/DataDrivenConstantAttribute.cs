namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Names the data-driven setting, one of Silver.Constants.DataDrivenConstants, that a property
    /// holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataDrivenConstantAttribute : Attribute
    {
        public DataDrivenConstantAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
