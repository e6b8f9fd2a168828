namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Tells whether a setting is shown in the designer's property grid, or gives its default
    /// value there.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BindableInPropertyGridViewAttribute : Attribute
    {
        public BindableInPropertyGridViewAttribute(bool bindable)
        {
            Bindable = bindable;
        }

        public BindableInPropertyGridViewAttribute(string defaultValue) : this(true)
        {
            DefaultValue = defaultValue;
        }

        public bool Bindable { get; }
        public string DefaultValue { get; }
    }
}
