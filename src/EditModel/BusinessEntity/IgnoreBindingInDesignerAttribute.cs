namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Keeps a setting out of the designer's bindings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreBindingInDesignerAttribute : Attribute
    {
    }
}
