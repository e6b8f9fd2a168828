namespace Silver.Models.Layouts
{
    /// <summary>
    /// One section of a SilverLayout, such as a ColumnizeSection.
    /// </summary>
    public interface ILayoutSection
    {
    }
}
