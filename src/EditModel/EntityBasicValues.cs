/*
 * Plain holders for a list of records, each pairing a property name with an untyped value, with no
 * logic attached.
 */
namespace Silver.Models.EditModel
{
    public class EntityBasicValues
    {
        public List<EntityBasicValue> Records { get; set; }
    }
    
    public class EntityBasicValue
    {
        public string PropertyName { get; set; }
        public object PropertyValue { get; set; }
        
    }
}
