/*
 * Models the BusinessController XML element: descriptive string attributes, flags, and child
 * elements for domain, entities, roles, sub-controllers, a Kanban board and event triggers. Scalar
 * setters store the value and call PropertyChange, object setters go through SetValue, and the
 * SubController list is re-subscribed whenever it is replaced. Two boolean attributes use
 * read-only Specified companions so XmlSerializer writes them only when they differ from their
 * usual value. Only EventTriggers is created in the constructor; the other children stay null
 * until set or deserialized.
 */
using Silver.Models.Actions;
using Silver.Models.EditModel.BusinessEnitytList;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.EditModel.SilverBusinessEntity;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "BusinessController")]
    public class BusinessControllerEditModel : BaseComponentEditModel
    {
        public BusinessControllerEditModel()
        {
            this.EventTriggers = new EventTriggers();
        }

        private Domain domain;
        [XmlElement(ElementName = "Domain")]
        public Domain Domain
        {
            get { return domain; }
            set
            {
                SetValue(ref domain, value);
            }
        }

        private SilverBusinessEntities silverBusinessEntities;
        [XmlElement(ElementName = "SilverBusinessEntities")]
        public SilverBusinessEntities SilverBusinessEntities
        {
            get { return silverBusinessEntities; }
            set
            {
                SetValue(ref silverBusinessEntities, value);
            }
        }

        private string name;
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                PropertyChange();
            }
        }

        private string uiName;
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get { return uiName; }
            set
            {
                uiName = value;
                PropertyChange();
            }
        }

        private string icon;
        [XmlAttribute(AttributeName = "icon")]
        public string Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                PropertyChange();
            }
        }

        private string description;
        [XmlAttribute(AttributeName = "description")]
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                PropertyChange();
            }
        }

        private string group;
        [XmlAttribute(AttributeName = "group")]
        public string Group
        {
            get { return group; }
            set => SetValue(ref group, value);
        }


        private string subGroup;
        [XmlAttribute(AttributeName = "subGroup")]
        public string SubGroup
        {
            get { return subGroup; }
            set
            {
                subGroup = value;
                PropertyChange();
            }
        }

        private string type;
        [XmlAttribute(AttributeName = "type")]
        public string Type
        {
            get { return type; }
            set
            {
                type = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Defaults to true, which also covers XML with no isPublic attribute: deserializing it
        /// leaves the controller public.
        /// </summary>
        private bool isPublic = true;

        [XmlAttribute(AttributeName = "isPublic")]
        public bool IsPublic
        {
            get => isPublic;
            set
            {
                isPublic = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// XmlSerializer reads a XxxSpecified property as the switch for writing Xxx, so isPublic
        /// is emitted only when false. A true value is left implicit and comes back through the
        /// field default when read. JsonIgnore keeps this helper out of JSON.
        /// </summary>
        [JsonIgnore]
        public bool IsPublicSpecified => !isPublic;


        private string createParams;
        [XmlAttribute(AttributeName = "createParams")]
        public string CreateParams
        {
            get { return createParams; }
            set
            {
                createParams = value;
                PropertyChange();
            }
        }

        private bool showSaveAndNew;
        [XmlAttribute(AttributeName = "showSaveAndNew")]
        public bool ShowSaveAndNew
        {
            get { return showSaveAndNew; }
            set
            {
                showSaveAndNew = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The showSaveAndNew attribute is written only when true; false is the field default, so
        /// leaving it out still round-trips.
        /// </summary>
        [JsonIgnore]
        public bool ShowSaveAndNewSpecified => ShowSaveAndNew;

        private bool showSaveAndCopy;
        [XmlAttribute(AttributeName = "showSaveAndCopy")]
        public bool ShowSaveAndCopy
        {
            get { return showSaveAndCopy; }
            set
            {
                showSaveAndCopy = value;
                PropertyChange();
            }
        }



        /// <summary>
        /// Same scheme as ShowSaveAndNewSpecified: the attribute appears only when the flag is set.
        /// </summary>
        [JsonIgnore]
        public bool ShowSaveAndCopySpecified => ShowSaveAndCopy;

        private string searchControl;
        [XmlAttribute(AttributeName = "searchControl")]
        public string SearchControl
        {
            get { return searchControl; }
            set
            {
                searchControl = value;
                PropertyChange();
            }
        }

        private string viewerControl;
        [XmlAttribute(AttributeName = "viewerControl")]
        public string ViewerControl
        {
            get { return viewerControl; }
            set
            {
                viewerControl = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// Excluded from both XML and JSON, so this entity reference is never stored or loaded and
        /// stays null after deserialization until something assigns it.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public SilverBusinessEntityEditModel SilverBusinessEntity
        {
            get => silverBusinessEntity;
            set { SetValue(ref silverBusinessEntity, value); }
        }

        private SilverBusinessEntityEditModel silverBusinessEntity;

        private RolesEditModel roles;
        [XmlElement(ElementName = "Roles")]
        public RolesEditModel Roles
        {
            get => roles;
            set { SetValue(ref roles, value); }
        }

        private ObservableCollection<SubController> subControllers;
        /// <summary>
        /// XmlElement on a collection writes each item as its own SubController element directly
        /// under BusinessController, with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "SubController")]
        public ObservableCollection<SubController> SubControllers
        {
            get => subControllers;
            set
            {
                // Unhooks the outgoing collection so its later changes no longer reach this model.
                if (subControllers != null)
                    subControllers.CollectionChanged -= Property_CollectionChanged;

                // A null assignment becomes an empty collection, so the getter returns non-null
                // once the setter has run; before that it is null, because the constructor does
                // not set it.
                subControllers = value ?? new ObservableCollection<SubController>();
                subControllers.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(subControllers);
                // Swapping the whole collection raises no CollectionChanged event, so the
                // replacement itself is flagged here.
                MarkChanged();
            }
        }


        /// <summary>
        /// No constructor default: a controller without a Kanban element keeps this null.
        /// </summary>
        private KanbanModel kanban;
        [XmlElement(ElementName = "Kanban")]
        public KanbanModel Kanban
        {
            get => kanban;
            set { SetValue(ref kanban, value); }
        }

        private EventTriggers eventTriggers;
        [XmlElement(ElementName = "EventTriggers")]
        public EventTriggers EventTriggers
        {
            get => eventTriggers;
            set { SetValue(ref eventTriggers, value); }
        }
    }
}
