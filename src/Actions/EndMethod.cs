
namespace Silver.Models.Actions
{
    /// <summary>
    /// Marker type ending an action chain; IEndingAction identifies it, adding no members.
    /// </summary>
    public class EndMethod: BaseAction, IEndingAction
    {
        /// <summary>
        /// Creates a new end node.
        /// </summary>
        public EndMethod()
        {
        }
    }
}
