using System.ComponentModel;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Converts an input's control type for the designer.
    /// </summary>
    public class ControlTypeConverter : TypeConverter
    {
    }
}
