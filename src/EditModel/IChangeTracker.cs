/*
 * Dirty-tracking contract: MarkChanged, Reset, HasChanges and a Changed event.
 */
using System;

namespace Silver.Models.EditModel
{
    public interface IChangeTracker
    {
        bool HasChanges { get; }
        event Action? Changed;
        void MarkChanged();
        void Reset();
    }
}
