/*
 * Plain data holder for a named script with its type, a sort number and a separate data script; it
 * has no logic.
 */
namespace Silver.Models.EditModel
{
    public class DependencyScript
    {
        public string Script { get; set; }
        public string Name { get; set; }
        public string ScriptType { get; set; }
        public int Order { get; set; }

        public string DataScript { get; set; }
    }
    
}
