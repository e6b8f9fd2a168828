using System.ComponentModel;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Converts a property's number subtype for the designer.
    /// </summary>
    public class DataTypeConverter : TypeConverter
    {
    }
}
