/*
 * Describes one editable menu: its display settings, an optional security element and a tree of
 * SilverMenuItem children, written to XML and cloned through JSON. Scalar writes go through the
 * base SetValue. The Items collection is wired by hand, so that swapping it or adding to it later
 * marks the menu changed and gives each new item this menu's ChangeTracker.
 */
using Silver.Models.Actions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using Silver.Models.EditModel;
using Newtonsoft.Json;
using System.Collections.Specialized;

namespace Silver.Models.SilverMenus
{
    [XmlRoot(ElementName = "SilverDynamicMenu")]
    public class SilverDynamicMenu : BaseEditModel, ISilverMenuItemContainer
    {
        private Guid id;
        
        private string name = "New Menu";
        private string visibility = "true";
        private MethodCallerAction visibilityMethodAction;
        private bool openOnClick;
        private string width = "100%";
        private string type = "MenuBar";
        private SilverMenuSecurity security;
        private ObservableCollection<SilverMenuItem> items;
        private string styleClass;


        /// <summary>
        /// XmlSerializer and Json.NET both build through this constructor, so every loaded menu
        /// starts with a new Guid. Because Id is XmlIgnore'd, an XML load keeps that new value.
        /// </summary>
        public SilverDynamicMenu()
        {
            this.Id = Guid.NewGuid();
            this.Items = new ObservableCollection<SilverMenuItem>();
        }

        /// <summary>
        /// The flag is not read; either argument leaves Id at Guid.Empty, unlike the parameterless
        /// constructor.
        /// </summary>
        public SilverDynamicMenu(bool isNew)
        {
            this.Id = Guid.Empty;
            this.Items = new ObservableCollection<SilverMenuItem>();
        }

        [XmlIgnore]
        public Guid Id
        {
            get => id;
            set => SetValue(ref id, value);
        }

        [Required]
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set => SetValue(ref name, value);
        }

        /// <summary>
        /// The DefaultValue here and on Width and Type matches the field initializer, so
        /// XmlSerializer omits the attribute while it still holds that default; change both
        /// together.
        /// </summary>
        [XmlAttribute(AttributeName = "visibility")]
        [DefaultValue("true")]
        public string Visibility
        {
            get => visibility;
            set => SetValue(ref visibility, value);
        }

        [XmlElement(ElementName = "VisibilityMethodAction")]
        public MethodCallerAction VisibilityMethodAction
        {
            get => visibilityMethodAction;
            set => SetValue(ref visibilityMethodAction, value);
        }

        [XmlAttribute(AttributeName = "openOnClick")]
        public bool OpenOnClick
        {
            get => openOnClick;
            set => SetValue(ref openOnClick, value);
        }

        [XmlAttribute(AttributeName = "width")]
        [DefaultValue("100%")]
        public string Width
        {
            get => width;
            set => SetValue(ref width, value);
        }

        [XmlAttribute(AttributeName = "type")]
        [DefaultValue("MenuBar")]
        public string Type
        {
            get => type;
            set => SetValue(ref type, value);
        }


        [XmlElement(ElementName = "Security")]
        public SilverMenuSecurity Security
        {
            get => security;
            set => SetValue(ref security, value);
        }

        [XmlElement(ElementName = "Items")]
        public ObservableCollection<SilverMenuItem> Items
        {
            get => items;
            set
            {
                // Unhooking first stops a replaced collection from still marking this menu
                // changed. A null value becomes an empty collection, so Items is never null after
                // a set.
                if (items != null) items.CollectionChanged -= Items_CollectionChanged;
                items = value ?? new ObservableCollection<SilverMenuItem>();
                items.CollectionChanged += Items_CollectionChanged;
                // CollectionChanged only reports items added later, so items already in the new
                // collection are handed over here.
                AttachTrackerToCollection(items);
                MarkChanged();
            }
        }

        [XmlAttribute(AttributeName = "styleClass")]
        public string StyleClass
        {
            get => styleClass;
            set => SetValue(ref styleClass, value);
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is null for removals and resets, so those only mark the change; each added
            // element must derive from BaseEditModel or the cast throws.
            if (e.NewItems != null)
            {
                foreach (BaseEditModel item in e.NewItems)
                    item.AttachTracker(this.ChangeTracker);
            }
            MarkChanged();
        }

        /// <summary>
        /// Enum.GetNames lists the names in the order of their underlying values.
        /// </summary>
        public static List<string> GetMenuTypeList()
        {
            return Enum.GetNames(typeof(MenuType)).ToList();
        }

        public static List<string> GetMenuItemTypeList()
        {
            return Enum.GetNames(typeof(MenuItemType)).ToList();
        }

        public SilverDynamicMenu Clone()
        {
            // The JSON round trip copies nested items and also the Id, since XmlIgnore does not
            // affect Json.NET; the copy then gets a new ChangeTracker of its own.
            string serialized = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            SilverDynamicMenu clone = Newtonsoft.Json.JsonConvert.DeserializeObject<SilverDynamicMenu>(serialized);
            clone.AttachTracker(new ChangeTracker(), true);
            return clone;
        }

        public void Reordered()
        {
            MarkChanged();
        }
    }
}
