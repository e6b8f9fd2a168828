using System;
using System.Collections.Concurrent;

namespace Silver.Models.EditModel
{
    /// <summary>
    /// Mark a property delcaration to be ignored when sending search properties to the client
    /// </summary>
    public  class IgnoreSearchAttribute:Attribute
    {
        public IgnoreSearchAttribute()
        {
            
        }
    }
}
