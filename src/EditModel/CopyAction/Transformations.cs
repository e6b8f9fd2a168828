/*
 * XML wrapper for a copy action's Transformation elements, kept in an observable list whose
 * changes reach the base edit model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Transformations")]
    public class Transformations : BaseEditModel
    {
        [XmlElement(ElementName = "Transformation")]
        public ObservableCollection<Transformation> Transformation
        {
            get => transformation;
            set
            {
                // Detaches the old list, including the constructor's subscription, then swaps in
                // the new list (or an empty one for null), tracks it and marks the model changed.
                if (transformation != null)
                    transformation.CollectionChanged -= Property_CollectionChanged;
                transformation = value ?? new ObservableCollection<Transformation>();
                transformation.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(transformation);
                MarkChanged();
            }
        }
        /// <summary>
        /// Starts non-null, and the constructor subscribes it, so item changes are tracked from the
        /// start.
        /// </summary>
        private ObservableCollection<EditModel.CopyAction.Transformation> transformation = new ObservableCollection<Transformation>();

        /// <summary>
        /// Subscribes the initial list without marking the model changed.
        /// </summary>
        public Transformations()
        {
            transformation.CollectionChanged += Property_CollectionChanged;
        }
    }
}
