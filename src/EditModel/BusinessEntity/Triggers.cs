using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Trigger list of a business entity. The list starts null until set.
    /// </summary>
    [XmlRoot(ElementName = "Triggers")]
    public class Triggers : BaseEditModel
    {
        private ObservableCollection<Trigger> trigger;

        [XmlElement(ElementName = "Trigger")]
        public ObservableCollection<Trigger> Trigger
        {
            get
            {
                return this.trigger;
            }
            set
            {
                // A null value is stored as it is.
                if (value == null)
                {
                    trigger = null;
                    return;
                }
                // Triggers already in the collection and those added later are hooked to raise a
                // change of Triggers.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems != null && y.NewItems.Count > 0)
                    {
                        ForwardItemChanges(y.NewItems);
                    }

                };
                trigger = value;
            }
        }
    }
}
