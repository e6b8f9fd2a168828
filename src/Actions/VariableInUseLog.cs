/*
 * One usage found: the action, its property and the value.
 */
namespace Silver.Models.Actions
{
    public class VariableInUseLog
    {
        public string VariableValue { get; set; }
        public IAction Action { get; set; }
        public string PropertyName { get; set; }
    }
}
