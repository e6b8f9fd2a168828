/*
 * Records whether something has changed.
 */
namespace Silver.Models.EditModel
{
    public class ChangeTracker : IChangeTracker
    {
        public bool HasChanges { get; private set; }

        public event Action Changed;

        public void MarkChanged()
        {
            // Changed fires only on the first mark after construction or Reset, and later marks
            // are ignored.
            if (HasChanges)
                return;

            HasChanges = true;
            Changed?.Invoke();
        }

        public void Reset()
        {
            HasChanges = false;
        }
    }
}
