/*
 * Holds one cached return result, keyed by a method action id and a hash id, with the time at
 * which it expires.
 */
using Newtonsoft.Json;
using System;

namespace Silver.Models.Actions
{
    public class CachedReturnAction
    {
        public string MethodActionId { get; set; }

        public string HashId { get; set; }

        public ReturnAction ReturnAction { get; set; } = new ReturnAction();

        public DateTime ExpiresOn { get; set; }
    }
}
