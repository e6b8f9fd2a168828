/*
 * Defines the editable, XML-serializable object graph for a controller definition: a Domain that
 * holds the two repository elements, one business entity's display and loading settings, security
 * and method descriptors, and roles that carry sub-controller property mappings. Every setter
 * reports edits to the BaseEditModel base class through PropertyChange, SetValue or
 * ShouldNotifyChange. Each collection property wires its CollectionChanged event back to its
 * owner, so adding or removing items also reaches the change handling. The Xml attributes fix the
 * element and attribute names on disk. The XxxSpecified helpers decide which optional attributes
 * XmlSerializer writes, and System.Text.Json's JsonIgnore keeps those helpers out of JSON.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    /// <summary>
    /// Has the same shape as EscRepository; the two types differ only in their root element name.
    /// </summary>
    [XmlRoot(ElementName = "ESERepository")]
    public class EseRepository : BaseEditModel
    {
        private string termId;

        [XmlAttribute(AttributeName = "termID")]
        public string TermID
        {
            get => termId;
            set
            {
                // Calls PropertyChange on every assignment, including one that repeats the current
                // value.
                termId = value;
                PropertyChange();
            }
        }
    }

    [XmlRoot(ElementName = "ESCRepository")]
    public class EscRepository : BaseEditModel
    {
        private string termId;

        [XmlAttribute(AttributeName = "termID")]
        public string TermID
        {
            get => termId;
            set
            {
                termId = value;
                PropertyChange();
            }
        }
    }

    /// <summary>
    /// Holds at most one ESERepository and one ESCRepository child; both backing fields start null,
    /// so either stays null when its element is missing from the XML.
    /// </summary>
    [XmlRoot(ElementName = "Domain")]
    public class Domain : BaseEditModel
    {
        [XmlElement(ElementName = "ESERepository")]
        public EseRepository ESERepository
        {
            get => eseRepository;
            set => SetValue(ref eseRepository, value);
        }

        [XmlElement(ElementName = "ESCRepository")]
        public EscRepository ESCRepository
        {
            get => escRepository;
            set => SetValue(ref escRepository, value);
        }

        #region local variables
        private EseRepository eseRepository;
        private EscRepository escRepository;
        #endregion
    }

    /// <summary>
    /// The field initialisers below are the defaults that the Specified helpers compare against, so
    /// a freshly created entity writes none of active, listViewMode or useLazyLoad.
    /// </summary>
    [XmlRoot(ElementName = "SilverBusinessEntity")]
    public class SilverBusinessEntity : BaseEditModel
    {
        #region Local variables

        private string basementDomain;
        private string basementDomainIdentifier;
        private string name;
        /// <summary>
        /// behaviour defaults to "Main" and has no Specified helper, so it is written whenever it
        /// is non-null.
        /// </summary>
        private string behaviour = "Main";
        private string uiName;
        private bool active = true;
        private string listViewMode="list";
        private string silverUserControlName;
        private bool useLazyLoad;
        private string detailsPageLayout;
        #endregion

        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                // Compares first, so assigning the current value calls no PropertyChange; Name,
                // UiName and the other plain setters below call it on every assignment.
                if (basementDomain != value)
                {
                    basementDomain = value;
                    PropertyChange();
                }
            }
        }

        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                if (basementDomainIdentifier != value)
                {
                    basementDomainIdentifier = value;
                    PropertyChange();
                }
            }
        }

        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "behaviour")]
        public string Behaviour
        {
            get => behaviour;
            set
            {
                // PropertyChange runs before the field is assigned, so while it runs the getter
                // still returns the previous value; the assignment happens whether or not a change
                // was reported.
                if (ShouldNotifyChange(behaviour, value))
                {
                    PropertyChange();
                }

                behaviour = value;
            }
        }

        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "active")]
        public bool Active
        {
            get => active;
            set
            {
                active = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// XmlSerializer writes the active attribute only when this is true, that is when Active is
        /// false; on load, a missing attribute leaves the field at its true default.
        /// </summary>
        [JsonIgnore]
        public bool ActiveSpecified => !active;

        [XmlAttribute(AttributeName = "silverUserControlName")]
        public string SilverUserControlName
        {
            get => silverUserControlName;
            set
            {
                silverUserControlName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "listViewMode")]
        public string ListViewMode
        {
            get => listViewMode;
            set
            {
                listViewMode = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "detailsPageLayout")]
        public string DetailsPageLayout
        {
            get => detailsPageLayout;
            set
            {
                detailsPageLayout = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Leaves listViewMode out of the XML while it holds the default "list"; any other non-null
        /// value is written.
        /// </summary>
        [JsonIgnore]
        public bool ListViewModeSpecified => listViewMode != "list";

        [XmlAttribute(AttributeName = "useLazyLoad")]
        public bool UseLazyLoad
        {
            get => useLazyLoad;
            set
            {
                useLazyLoad = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// useLazyLoad is written only when true, and a document without it loads as false.
        /// </summary>
        [JsonIgnore]
        public bool UseLazyLoadSpecified => useLazyLoad;
    }

    /// <summary>
    /// Despite the plural element name, this holds a single SilverBusinessEntity child, not a list.
    /// </summary>
    [XmlRoot(ElementName = "SilverBusinessEntities")]
    public class SilverBusinessEntities : BaseEditModel
    {
        #region Local variables
        private SilverBusinessEntity silverBusinessEntity;
        #endregion
        [XmlElement(ElementName = "SilverBusinessEntity")]
        public SilverBusinessEntity SilverBusinessEntity
        {
            get => silverBusinessEntity;
            set => SetValue(ref silverBusinessEntity, value);
        }
    }

    /// <summary>
    /// All three setters ask ShouldNotifyChange and call PropertyChange before storing, so as with
    /// Behaviour the old value is still in place during the call.
    /// </summary>
    [XmlRoot(ElementName = "Security")]
    public class Security : BaseEditModel
    {
        private string method;

        [XmlAttribute(AttributeName = "method")]
        public string Method
        {
            get => method;
            set
            {
                if (ShouldNotifyChange(method, value))
                {
                    PropertyChange();
                }

                method = value;
            }
        }

        private string domain;

        [XmlAttribute(AttributeName = "domain")]
        public string Domain
        {
            get => domain;
            set
            {
                if (ShouldNotifyChange(domain, value))
                {
                    PropertyChange();
                }

                domain = value;
            }
        }

        private string identifier;

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get => identifier;
            set
            {
                if (ShouldNotifyChange(identifier, value))
                {
                    PropertyChange();
                }

                identifier = value;
            }
        }
    }

    /// <summary>
    /// Name and Type follow the check, notify, then store order; Origin stores first and then calls
    /// PropertyChange on every assignment.
    /// </summary>
    [XmlRoot(ElementName = "Method")]
    public class Method : BaseEditModel
    {
        private string name;

        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                if (ShouldNotifyChange(name, value))
                {
                    PropertyChange();
                }

                name = value;
            }
        }

        private string origin;

        [XmlAttribute(AttributeName = "origin")]
        public string Origin
        {
            get => origin;
            set
            {
                origin = value;
                PropertyChange();
            }
        }

        private string type;

        [XmlAttribute(AttributeName = "type")]
        public string Type
        {
            get => type;
            set
            {
                if (ShouldNotifyChange(type, value))
                {
                    PropertyChange();
                }

                type = value;
            }
        }
    }

    /// <summary>
    /// Pairs a controllerProperty attribute with a subControllerProperty attribute; a role keeps a
    /// list of these as repeated Mapping elements, and both setters call PropertyChange on every
    /// assignment.
    /// </summary>
    [XmlRoot(ElementName = "SubControllerMapping")]
    public class SubControllerMapping : BaseEditModel
    {
        #region Local variables
        private string controllerProperty;
        private string subControllerProperty;
        #endregion
        [XmlAttribute("controllerProperty")]
        public string ControllerProperty
        {
            get => controllerProperty;
            set
            {
                controllerProperty = value;
                PropertyChange();
            }
        }

        [XmlAttribute("subControllerProperty")]
        public string SubControllerProperty
        {
            get => subControllerProperty;
            set
            {
                subControllerProperty = value;
                PropertyChange();
            }
        }


    }

    /// <summary>
    /// XmlElement on a collection writes each item as a sibling Role element directly under Roles,
    /// with no extra wrapper element.
    /// </summary>
    [XmlRoot(ElementName = "Roles")]
    public class RolesEditModel : BaseEditModel
    {
        public RolesEditModel()
        {
            // Going through the setter instead of the field means the initial empty collection is
            // already subscribed and attached to the tracker before any item is added.
            Roles = new System.Collections.ObjectModel.ObservableCollection<RoleEditModel>();
        }

        #region local variables
        private System.Collections.ObjectModel.ObservableCollection<RoleEditModel> roles;
        #endregion

        [XmlElement(ElementName = "Role")]
        public System.Collections.ObjectModel.ObservableCollection<RoleEditModel> Roles
        {
            get { return roles; }
            set
            {
                // Unsubscribing from the old collection stops later edits to a discarded list from
                // still raising this model's collection handler.
                if (roles != null) roles.CollectionChanged -= Property_CollectionChanged;
                // Null is replaced with an empty collection, so Roles never returns null after
                // construction.
                roles = value ?? new System.Collections.ObjectModel.ObservableCollection<RoleEditModel>();
                roles.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(roles);
                // MarkChanged runs on every assignment, including the one made by the constructor.
                MarkChanged();
            }
        }
    }

    /// <summary>
    /// One Role element: the controllerName and isActive attributes, repeated Mapping children and
    /// repeated RoleProperty text children.
    /// </summary>
    [XmlRoot(ElementName = "Role")]
    public class RoleEditModel : BaseEditModel
    {
        public RoleEditModel()
        {
            // Both collections are created through their setters, so their change handlers are
            // wired before any item is added.
            Mappings = new System.Collections.ObjectModel.ObservableCollection<SubControllerMapping>();
            RoleProperties = new System.Collections.ObjectModel.ObservableCollection<string>();
        }

        #region Local variables

        private System.Collections.ObjectModel.ObservableCollection<SubControllerMapping> mappings;
        #endregion

        [XmlElement(ElementName = "Mapping")]
        public System.Collections.ObjectModel.ObservableCollection<SubControllerMapping> Mappings
        {
            get { return mappings; }
            set
            {
                // Uses the same sequence as RolesEditModel.Roles: unsubscribe the old list,
                // substitute an empty one for null, subscribe, attach the tracker, then mark the
                // model changed.
                if (mappings != null) mappings.CollectionChanged -= Property_CollectionChanged;
                mappings = value ?? new System.Collections.ObjectModel.ObservableCollection<SubControllerMapping>();
                mappings.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(mappings);
                MarkChanged();
            }
        }

        #region Local variables

        private string controllerName;

        private bool isActive;
        private System.Collections.ObjectModel.ObservableCollection<string> roleProperties;
        #endregion

        [XmlAttribute(AttributeName = "controllerName")]
        public string ControllerName
        {
            get => controllerName;
            set
            {
                controllerName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "isActive")]
        public bool IsActive
        {
            get => isActive;
            // Calls PropertyChange on every assignment; unlike SilverBusinessEntity.Active there
            // is no Specified helper, so isActive is always written.
            set
            {
                isActive = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Each string becomes its own RoleProperty element, with the string as the element's text.
        /// </summary>
        [XmlElement(ElementName = "RoleProperty")]
        public System.Collections.ObjectModel.ObservableCollection<string> RoleProperties
        {
            get => roleProperties;
            set
            {
                // Each assigned collection gets a lambda that calls PropertyChange on any add,
                // remove, replace or reset; the assignment itself does not call it.
                value.CollectionChanged += (x, y) =>
                {
                    PropertyChange();
                };
                roleProperties = value;
            }
        }
    }
}
