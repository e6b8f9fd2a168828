using System.ComponentModel;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Converts a boolean setting kept as text for the designer.
    /// </summary>
    public class SilverBooleanToStringConverter : TypeConverter
    {
    }
}
