/*
 * Wraps the list of Kanban columns, written as repeated KanbanColumn elements under one
 * KanbanColumns element. The constructor assigns through the Columns setter, so the initial empty
 * collection is already subscribed and tracked. Later replacements unhook the old list, turn null
 * into an empty list and mark the model changed.
 */
using Silver.Models.EditModel.CopyAction;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "KanbanColumns")]
    public class KanbanColumns : BaseEditModel
    {
        private ObservableCollection<KanbanColumn> columns;

        public KanbanColumns()
        {
            Columns = new ObservableCollection<KanbanColumn>();
        }

        [XmlElement(ElementName = "KanbanColumn")]
        public ObservableCollection<KanbanColumn> Columns
        {
            get => columns;
            set
            {
                if (columns != null)
                    columns.CollectionChanged -= Property_CollectionChanged;

                columns = value ?? new ObservableCollection<KanbanColumn>();
                columns.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(columns);
                MarkChanged();
            }
        }

    }
}
