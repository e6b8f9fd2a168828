namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Shows a setting as a column of the designer grid, with its default value and the list that
    /// fills its drop-down.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BindableListPropertyInDesignerGridViewAttribute : Attribute
    {
        public BindableListPropertyInDesignerGridViewAttribute(string defaultValue)
        {
            DefaultValue = defaultValue;
        }

        public BindableListPropertyInDesignerGridViewAttribute(string defaultValue, ListHelperType listHelperType) : this(defaultValue)
        {
            ListHelperType = listHelperType;
        }

        public string DefaultValue { get; }
        public ListHelperType? ListHelperType { get; }
    }
}
