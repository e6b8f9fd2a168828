using Silver.Models.EditModel;
using Silver.Models.Extensions;
using System.Collections.ObjectModel;

namespace Silver.Models.Actions
{
    public class SilverActions : BaseEditModel
    {
        private ObservableCollection<IAction> actions;

        public SilverActions() { Actions = new ObservableCollection<IAction>(); }

        public ObservableCollection<IAction> Actions
        {
            get { return actions; }
            set
            {
                // Items already in the new collection and later additions are handled. Removing or
                // replacing items adds no new handler.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems?.Count > 0)
                    {
                        // Every added item is cast to BaseEditModel, so an IAction that does not
                        // derive from it throws InvalidCastException here.
                        ForwardItemChanges(y.NewItems);
                    }
                };
                actions = value;
            }
        }
    }
}
