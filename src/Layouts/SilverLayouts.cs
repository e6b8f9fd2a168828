/*
 * Holds the layouts in an observable collection. The setter moves the CollectionChanged handler
 * from the old collection to the new one and turns null into an empty collection. It then calls
 * AttachTrackerToCollection and MarkChanged, so even the constructor's assignment marks a change.
 */
using Silver.Models.EditModel;
using System.Collections.ObjectModel;


namespace Silver.Models.Layouts
{
    public class SilverLayouts : BaseEditModel
    {

        public SilverLayouts()
        {
            Layouts = new ObservableCollection<SilverLayout>();
        }
        private ObservableCollection<SilverLayout> layouts;
        public ObservableCollection<SilverLayout> Layouts
        {
            get => layouts;
            set
            {
                // Removing the handler first stops events from a replaced collection from still
                // reaching this model.
                if (layouts != null)
                    layouts.CollectionChanged -= Property_CollectionChanged;

                layouts = value ?? new ObservableCollection<SilverLayout>();

                layouts.CollectionChanged += Property_CollectionChanged;

                AttachTrackerToCollection(layouts);

                MarkChanged();

            }
        }
    }
}
