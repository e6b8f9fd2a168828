using System.ComponentModel;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Converts an input's add-link mode for the designer.
    /// </summary>
    public class AddLinkModesListConverter : TypeConverter
    {
    }
}
