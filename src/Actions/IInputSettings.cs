using System;

namespace Silver.Models.Actions
{
    /// <summary>
    /// Marker attributes with no members, so only their presence carries meaning.
    /// </summary>
    public class IsIncomingVariableAttribute : Attribute
    {
        
    }
    public class HasIncomingVariableAttribute : Attribute
    {
        
    }

    /// <summary>
    /// Marks the settings class of one input type; InputType decides which one applies.
    /// </summary>
    public interface IInputSettings
    {
    }
}
