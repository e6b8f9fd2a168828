/*
 * Plain data holder pairing a name and type string with a value.
 */
namespace Silver.Models.Actions
{
    public class ActionVariables
    {
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// No code here checks that this value matches Type.
        /// </summary>
        public object Variable { get; set; }
    }
}
