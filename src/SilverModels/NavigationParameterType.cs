/*
 * Defines six named values, implicitly numbered 0 (BusinessEntity) through 5 (EntryParameter).
 */
namespace Silver.Models.SilverModels
{
    public enum NavigationParameterType
    {
        BusinessEntity,
        Security,
        Constant,
        BasementCall,
        Path,
        EntryParameter
    }
}
