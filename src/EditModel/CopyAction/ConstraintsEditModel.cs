/*
 * Holds a list of constraints serialized as repeated Constraint elements, plus a Result flag. The
 * collection exists from field initialization and is subscribed in the constructor. Replacing it
 * through the setter moves the subscription to the new list, substitutes an empty list for null,
 * attaches the tracker and marks the model changed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Constraints")]
    public class ConstraintsEditModel: BaseEditModel
    {
        /// <summary>
        /// Initialized at the field so the list is never null, even before the setter runs; the
        /// constructor subscribes it.
        /// </summary>
        private ObservableCollection<ConstraintEditModel> constraint = new ObservableCollection<ConstraintEditModel>();

        public ConstraintsEditModel()
        {
            constraint.CollectionChanged += Property_CollectionChanged;
        }
        [XmlElement(ElementName = "Constraint")]
        public ObservableCollection<ConstraintEditModel> Constraint
        {
            get => constraint;
            set
            {
                if (constraint != null)
                    constraint.CollectionChanged -= Property_CollectionChanged;

                constraint = value ?? new ObservableCollection<ConstraintEditModel>();
                constraint.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(constraint);
                MarkChanged();
            }
        }

        /// <summary>
        /// Written as a Result element only when true, because its DefaultValue is false.
        /// </summary>
        [DefaultValue(false)]
        public bool Result { get; set; } = false;
    }
}
