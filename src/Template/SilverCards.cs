using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.Extensions;
using System.Collections.ObjectModel;

namespace Silver.Models.Template
{
    /// <summary>
    /// Raises PropertyChange whenever a card added to BusinessEntityCards reports a change of its
    /// own.
    /// </summary>
    public class SilverCards : BaseEditModel
    {
        private ObservableCollection<BeCard> businessEntityCards;

        public SilverCards()
        {
            BusinessEntityCards = new ObservableCollection<BeCard>() { };
        }

        public ObservableCollection<BeCard> BusinessEntityCards
        {
            get { return businessEntityCards; }
            set
            {
                // Items already in the collection and items added after it is assigned get a
                // handler. Assigning the same collection twice adds a second handler.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems?.Count > 0)
                    {
                        ForwardItemChanges(y.NewItems);
                    }
                };
                businessEntityCards = value;
            }
        }

    }

}
