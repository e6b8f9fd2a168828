/*
 * Exposes OrConstraint as an ObservableCollection, so bound views are notified when entries are
 * added or removed.
 */
using System.Collections.ObjectModel;
using Silver.Models.EditModel.CopyAction;

namespace Silver.Models.Actions;

public interface IActionOrConstraints
{
    ObservableCollection<ConstraintsEditModel> OrConstraint { get; set; }
}
