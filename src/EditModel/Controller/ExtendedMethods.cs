/*
 * XML wrapper that holds the list of ExtendedMethod entries and subscribes the base edit model to
 * changes in that list.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName="ExtendedMethods")]
    public class ExtendedMethods : BaseEditModel
    {
        [XmlElement(ElementName = "ExtendedMethod")]
        public ObservableCollection<ExtendedMethod> ExtendedMethod
        {
            get => extendedMethod;
            set
            {
                // Detaching from the old list first stops it from raising changes into this model
                // after it has been replaced; a null value becomes an empty list.
                if (extendedMethod != null)
                    extendedMethod.CollectionChanged -= Property_CollectionChanged;
                extendedMethod = value ?? new ObservableCollection<ExtendedMethod>();
                extendedMethod.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(extendedMethod);
                MarkChanged();
            }
        }
        private ObservableCollection<EditModel.Controller.ExtendedMethod> extendedMethod;
    }
}
