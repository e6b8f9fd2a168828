/*
 * Empty marker attributes that tag properties by what they reference: variable names or IDs,
 * action IDs, business entities, lookups.
 */
namespace Silver.Models.Actions
{
    public class UsesVariableName : Attribute
    {
    }

    public class UsesVariableId : Attribute
    {
    }

    public class UsesActionIdAttribute : Attribute
    {
    }

    public class UsesBusinessEntity : Attribute
    {
    }

    public class UsesBusinessEntityProperty : Attribute
    {
    }

    public class UsesLookupName : Attribute
    {
    }

    public class UsesLookupColumn : Attribute
    {
    }
}
