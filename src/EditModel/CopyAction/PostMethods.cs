/*
 * XML wrapper for the methods in a copy action's PostMethods element; the list exists from
 * construction and its changes reach the base edit model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "PostMethods")]
    public class PostMethods : BaseEditModel
    {
        [XmlElement(ElementName = "Method")]
        public ObservableCollection<Method> Methods
        {
            get => methods;
            set
            {
                // This also removes the constructor's subscription from the initial list, so after
                // a replacement only the new list reports into this model.
                if (methods != null)
                    methods.CollectionChanged -= Property_CollectionChanged;
                methods = value ?? new ObservableCollection<Method>();
                methods.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(methods);
                MarkChanged();
            }
        }
        /// <summary>
        /// The constructor subscribes the initial list to CollectionChanged.
        /// </summary>
        private ObservableCollection<EditModel.CopyAction.Method> methods = new ObservableCollection<Method>();

        /// <summary>
        /// Subscribing directly rather than through the setter means construction calls neither
        /// AttachTrackerToCollection nor MarkChanged.
        /// </summary>
        public PostMethods()
        {
            methods.CollectionChanged += Property_CollectionChanged;
        }
    }
}
