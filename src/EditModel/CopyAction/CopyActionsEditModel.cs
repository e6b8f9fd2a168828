/*
 * XML wrapper holding the list of copy actions and subscribing the base edit model to changes in
 * that list.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "CopyActions")]
    public class CopyActionsEditModel : BaseEditModel
    {
        /// <summary>
        /// Because this goes through the property setter, a new instance already has an empty,
        /// subscribed and tracked list, and MarkChanged runs once during construction.
        /// </summary>
        public CopyActionsEditModel()
        {
            CopyActions = new ObservableCollection<CopyActionEditModel>();
        }

        [XmlElement(ElementName = "CopyAction")]
        public ObservableCollection<CopyActionEditModel> CopyActions
        {
            get => copyActions;
            set
            {
                // Unsubscribing from the replaced list stops it from reporting further changes
                // into this model.
                if (copyActions != null)
                    copyActions.CollectionChanged -= Property_CollectionChanged;
                copyActions = value ?? new ObservableCollection<CopyActionEditModel>();
                copyActions.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(copyActions);
                MarkChanged();
            }
        }
        private ObservableCollection<EditModel.CopyAction.CopyActionEditModel> copyActions;
    }
}
