using System.ComponentModel;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Converts a property's type for the designer.
    /// </summary>
    public class PropertyTypeConverter : TypeConverter
    {
    }
}
