using Silver.Models.EditModel;

namespace Silver.Models.EditModel
{
    /// <summary>
    /// Edit model whose dirty state is held by a swappable change tracker.
    /// </summary>
    public interface IBaseEditModel
    {
        public bool IsSelected { get; set; }
        public IChangeTracker ChangeTracker { get; }

        /// <summary>
        /// Attach a new tracker and optionally clear previous flags.
        /// </summary>
        void AttachTracker(IChangeTracker tracker, bool reset = false);
    }
}
