/*
 * Wraps one action reference, exposed through the lowercase action property.
 */
namespace Silver.Models.Actions
{
    public class ActionLogs
    {
        public IAction action { get; set; }
    }
}
