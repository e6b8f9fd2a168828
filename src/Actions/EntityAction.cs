/*
 * A data holder built on BaseAction that pairs one kind of entity change with target, source and
 * mapping-parameter settings.
 */
using Silver.Models.SilverModels;
using static Silver.Models.Actions.EntityAction;

namespace Silver.Models.Actions;

public class EntityAction : BaseAction
{
    /// <summary>
    /// This holds a single value, and an unset instance reads as Update, the enum's zero value.
    /// </summary>
    public EntityActionTypes ActionTypes { get; set; }
    
    public string TargetName { get; set; }
    
    public string TargetIdentifier { get; set; }
    
    public string SourceName { get; set; }
    
    public SilverParameters BusinessEntityMappingParameters { get; set; }
    
    public EntityAction()
    {

    }

    public enum EntityActionTypes
    {
        Update,
        Create, 
        Delete,
    }
}
