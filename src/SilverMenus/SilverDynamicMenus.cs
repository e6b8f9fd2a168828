/*
 * Holds the list of menus as the XML root and ties each menu's change tracking to this container,
 * in the same way a menu ties its items.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Silver.Models.Actions;
using Silver.Models.EditModel;
using Silver.Models.EditModel.BusinessEntity;
using Newtonsoft.Json;
using System.Collections.Specialized;

namespace Silver.Models.SilverMenus
{
    [XmlRoot(ElementName = "SilverDynamicMenus")]
    public class SilverDynamicMenus : BaseEditModel
    {
        private ObservableCollection<SilverDynamicMenu> menus;

        public SilverDynamicMenus()
        {
            Menus = new ObservableCollection<SilverDynamicMenu>();
        }
        /// <summary>
        /// XmlElement on the collection writes each menu as a repeated SilverDynamicMenu element
        /// directly under the root, with no wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "SilverDynamicMenu")]
        public ObservableCollection<SilverDynamicMenu> Menus
        {
            get => menus;
            set
            {
                // Same swap rule as a menu's Items: unhook the old collection, replace null with
                // an empty one, then attach the tracker to the existing entries.
                if (menus != null) menus.CollectionChanged -= Menus_CollectionChanged;
                menus = value ?? new ObservableCollection<SilverDynamicMenu>();
                menus.CollectionChanged += Menus_CollectionChanged;
                AttachTrackerToCollection(menus);
                MarkChanged();
            }
        }

        private void Menus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (BaseEditModel item in e.NewItems)
                    item.AttachTracker(this.ChangeTracker);
            }
            MarkChanged();
        }
    }
}
