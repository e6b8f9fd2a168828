/*
 * Kinds of Silver parameter, numbered from 0 in listed order, so inserting one shifts the number
 * of every kind after it.
 */
using System.Text.Json.Serialization;

namespace Silver.Models.SilverModels
{
    public enum SilverParameterType
    {
        IncomingVariables,
        BusinessEntityList,
        SbelList,
        BusinessEntity,
        Security,
        Constant,
        BasementCall,
        DynamicVariable,
        Path,
        EntryParameter,
    }
}
