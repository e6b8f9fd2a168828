/*
 * Models one menu entry that can nest further entries and carry parameters, with separate enable
 * and visibility strings, each paired with an optional method action. Items and Parameters follow
 * the same rule as the menu: swapping a collection unhooks the old one and marks a change, and
 * every added element receives this item's ChangeTracker. ShouldSerialize methods and DefaultValue
 * attributes keep empty or default values out of the XML. Clone duplicates an entry and gives the
 * copy a fresh tracker.
 */
using Silver.Models.Actions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using Silver.Models.EditModel;
using Silver.Models.EditModel.BusinessEntity;
using Newtonsoft.Json;
using System.Collections.Specialized;

namespace Silver.Models.SilverMenus
{
    public class SilverMenuItem : BaseEditModel, ISilverMenuItemContainer
    {
        private string id;
        private string name = "New Item";
        private string text;
        private string target;
        private string targetType = "_self";
        private bool inheritStyle;
        private bool openOnClick;
        private string style;
        private string icon;
        private bool expanded;
        private string type = "Link";
        private string enable = "true";
        private MethodCallerAction enableMethodAction;
        private string visibility = "true";
        private MethodCallerAction visibilityMethodAction;
        private ObservableCollection<SilverMenuItem> items;
        private ObservableCollection<Parameter> parameters;

        /// <summary>
        /// Each construction, including each XML or JSON load, assigns a new Guid string as Id,
        /// because Id is XmlIgnore'd. Both collections start empty rather than null.
        /// </summary>
        public SilverMenuItem()
        {
            this.Id = Guid.NewGuid().ToString();
            this.Items = new ObservableCollection<SilverMenuItem>();
            this.Parameters = new ObservableCollection<Parameter>();
        }

        public void Reordered()
        {
            MarkChanged();
        }

        [XmlIgnore]
        public string Id
        {
            get => id;
            set => SetValue(ref id, value);
        }

        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set => SetValue(ref name, value);
        }
        [XmlAttribute(AttributeName = "text")]
        public string Text
        {
            get => text;
            set => SetValue(ref text, value);
        }

        /// <summary>
        /// Falls back to Name when Text is null or empty. For example, Name "Home" with no Text
        /// yields "Home", while Text "Start" yields "Start".
        /// </summary>
        [XmlAttribute(AttributeName = "displayText")]
        public string DisplayText => string.IsNullOrEmpty(this.Text) ? this.Name : this.Text;
        /// <summary>
        /// DisplayText is written only when a non-empty Text differs from Name; of the two cases
        /// above, only the "Start" case is written.
        /// </summary>
        public bool ShouldSerializeDisplayText() => this.DisplayText != name;
        public bool ShouldSerializeText() => !string.IsNullOrEmpty(this.Text);

        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get => target;
            set => SetValue(ref target, value);
        }
        /// <summary>
        /// An empty target is left out just like a null one.
        /// </summary>
        public bool ShouldSerializeTarget() => !string.IsNullOrEmpty(this.target);

        /// <summary>
        /// The DefaultValue attributes on TargetType, Type, Enable and Visibility match the field
        /// initializers, so those attributes are omitted while unchanged; keep each pair in step.
        /// </summary>
        [XmlAttribute(AttributeName = "targetType")]
        [DefaultValue("_self")]
        public string TargetType
        {
            get => targetType;
            set => SetValue(ref targetType, value);
        }

        [XmlAttribute(AttributeName = "inheritStyle")]
        public bool InheritStyle
        {
            get => inheritStyle;
            set => SetValue(ref inheritStyle, value);
        }

        [XmlAttribute(AttributeName = "openOnClick")]
        public bool OpenOnClick
        {
            get => openOnClick;
            set => SetValue(ref openOnClick, value);
        }

        [XmlAttribute(AttributeName = "style")]
        public string Style
        {
            get => style;
            set => SetValue(ref style, value);
        }

        [XmlAttribute(AttributeName = "icon")]
        public string Icon
        {
            get => icon;
            set => SetValue(ref icon, value);
        }

        [XmlAttribute(AttributeName = "expanded")]
        public bool Expanded
        {
            get => expanded;
            set => SetValue(ref expanded, value);
        }

        [XmlAttribute(AttributeName = "type")]
        [DefaultValue("Link")]
        public string Type
        {
            get => type;
            set => SetValue(ref type, value);
        }

        [XmlAttribute(AttributeName = "enable")]
        [DefaultValue("true")]
        public string Enable
        {
            get => enable;
            set => SetValue(ref enable, value);
        }

        [XmlElement(ElementName = "EnableMethodAction")]
        public MethodCallerAction EnableMethodAction
        {
            get => enableMethodAction;
            set => SetValue(ref enableMethodAction, value);
        }

        [XmlElement(ElementName = "VisibilityMethodAction")]
        public MethodCallerAction VisibilityMethodAction
        {
            get => visibilityMethodAction;
            set => SetValue(ref visibilityMethodAction, value);
        }

        [XmlAttribute(AttributeName = "visibility")]
        [DefaultValue("true")]
        public string Visibility
        {
            get => visibility;
            set => SetValue(ref visibility, value);
        }

        /// <summary>
        /// An item with no children writes no Items elements at all; XmlSerializer and Json.NET
        /// both honour this ShouldSerialize pattern.
        /// </summary>
        public bool ShouldSerializeItems() => this.Items != null && this.Items.Count > 0;

        /// <summary>
        /// With an empty XmlElement, each child entry is written as a repeated element named Items
        /// directly inside this entry, so the tree nests recursively.
        /// </summary>
        [XmlElement()]
        public ObservableCollection<SilverMenuItem> Items
        {
            get => items;
            set
            {
                // Unhooking before the swap stops a replaced collection from marking this entry
                // changed; null becomes an empty collection.
                if (items != null) items.CollectionChanged -= Items_CollectionChanged;
                items = value ?? new ObservableCollection<SilverMenuItem>();
                items.CollectionChanged += Items_CollectionChanged;
                AttachTrackerToCollection(items);
                MarkChanged();
            }
        }
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only adds and replacements carry NewItems; removals just mark the change.
            if (e.NewItems != null)
            {
                foreach (BaseEditModel item in e.NewItems)
                    item.AttachTracker(this.ChangeTracker);
            }
            MarkChanged();
        }

        /// <summary>
        /// Parameters likewise drop out of the output when the list is empty.
        /// </summary>
        public bool ShouldSerializeParameters() => this.Parameters != null && this.Parameters.Count > 0;

        [XmlElement()]
        public ObservableCollection<Parameter> Parameters
        {
            get => parameters;
            set
            {
                if (parameters != null) parameters.CollectionChanged -= Parameters_CollectionChanged;
                parameters = value ?? new ObservableCollection<Parameter>();
                parameters.CollectionChanged += Parameters_CollectionChanged;
                AttachTrackerToCollection(parameters);
                MarkChanged();
            }
        }
        private void Parameters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each added parameter is cast to BaseEditModel, so parameter types must derive from
            // it or the cast throws.
            if (e.NewItems != null)
            {
                foreach (BaseEditModel item in e.NewItems)
                    item.AttachTracker(this.ChangeTracker);
            }
            MarkChanged();
        }

        
        public SilverMenuItem Clone()
        {
            // The JSON round trip copies the whole subtree and keeps the same Id; the copy is then
            // given its own new ChangeTracker.
            string serialized = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            SilverMenuItem clone = Newtonsoft.Json.JsonConvert.DeserializeObject<SilverMenuItem>(serialized);
            clone.AttachTracker(new ChangeTracker(), true);
            return clone;
        }

    }
}
