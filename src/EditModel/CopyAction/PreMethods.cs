/*
 * XML wrapper for the methods listed under a copy action's PreMethods element; like PostMethods,
 * it holds a list that exists from construction and whose changes reach the base edit model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "PreMethods")]
    public class PreMethods : BaseEditModel
    {
        [XmlElement(ElementName = "Method")]
        public ObservableCollection<Method> Methods
        {
            get => methods;
            set
            {
                // Removes the handler from the current list, including the one the constructor
                // added, before switching to the new list, or to an empty one for null.
                if (methods != null)
                    methods.CollectionChanged -= Property_CollectionChanged;
                methods = value ?? new ObservableCollection<Method>();
                methods.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(methods);
                MarkChanged();
            }
        }
        /// <summary>
        /// The constructor subscribes the initial list to CollectionChanged, so adds to it are
        /// reported from the start.
        /// </summary>
        private ObservableCollection<EditModel.CopyAction.Method> methods = new ObservableCollection<Method>();

        public PreMethods()
        {
            methods.CollectionChanged += Property_CollectionChanged;
        }
    }
}
