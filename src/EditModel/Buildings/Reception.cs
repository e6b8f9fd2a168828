/*
 * XML model of the Reception element, which holds the portal-level settings of a building. It has
 * Security, FilterMasks, OmniBox and InfoDocuments children and display and link attributes. It
 * also holds internal and external start pages and mobile pages, support contacts, and bool
 * switches for menus, top bar and menu bar. Every setter stores its field and then calls
 * PropertyChange from BaseEditModel. BuildingEditModel creates an instance up front, so these
 * defaults apply to any new building.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Reception")]
    public class Reception : BaseEditModel
    {
        /// <summary>
        /// The four child elements start null, so a new Reception writes no Security, FilterMasks,
        /// OmniBox or InfoDocuments element until one is assigned.
        /// </summary>
        private BSecurity security;
        private BFilterMasks filterMasks;
        private OmniBox omniBox;
        private InfoDocuments infoDocuments;

        /// <summary>
        /// displayValue and url have built-in defaults, so a new instance already has a display
        /// text and a link. Deserializing an element that has these attributes overwrites them; an
        /// element without them keeps the defaults.
        /// </summary>
        private string displayValue = "Brightfield Systems";
        private string url = "http://www.brightfield.example";
        private string synergyBaseUrl;
        private string internalStartpage;
        /// <summary>
        /// Internal and external settings come in mirrored pairs: a start page, a replace-portal
        /// flag, a user-settings flag and a mobile page for each side. A change to one side does
        /// not touch the other.
        /// </summary>
        private bool replaceInternalPortal;
        private bool internalPortalHasUserSettings;
        private string externalStartpage;
        private bool replaceExternalPortal;
        private bool externalPortalHasUserSettings;
        private string internalMobilePage;
        private string externalMobilePage;
        private bool useClock;
        private string supportPhone;
        private string supportEmail;
        private string supportWebsite;
        private string tawkToId;
        private string exitUrl;

        /// <summary>
        /// All bool fields here start false, and XmlSerializer writes bool attributes even when
        /// they are false, so each of these appears in the output.
        /// </summary>
        private bool panelMenuInternal;
        private bool panelMenuExternal;
        private bool hideTopBarInternal;
        private bool hideTopBarExternal;
        private bool hideMenuBarInternal;
        private bool hideMenuBarExternal;

        /// <summary>
        /// Setters do not compare the old and new values, so assigning the same object again still
        /// calls PropertyChange.
        /// </summary>
        [XmlElement(ElementName = "Security")]
        public BSecurity Security
        {
            get { return security; }
            set
            {
                security = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "FilterMasks")]
        public BFilterMasks FilterMasks
        {
            get { return filterMasks; }
            set
            {
                filterMasks = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "OmniBox")]
        public OmniBox OmniBox
        {
            get { return omniBox; }
            set
            {
                omniBox = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "InfoDocuments")]
        public InfoDocuments InfoDocuments
        {
            get { return infoDocuments; }
            set
            {
                infoDocuments = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "displayValue")]
        public string DisplayValue
        {
            get { return displayValue; }
            set
            {
                displayValue = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "url")]
        public string Url
        {
            get { return url; }
            set
            {
                url = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// The property is bound to the attribute name synergyBaseURL, spelled exactly; XML
        /// attribute names are case sensitive, so a differently cased attribute is not read.
        /// </summary>
        [XmlAttribute(AttributeName = "synergyBaseURL")]
        public string SynergyBaseURL
        {
            get => synergyBaseUrl;
            set { synergyBaseUrl = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "internalStartpage")]
        public string InternalStartpage
        {
            get => internalStartpage;
            set { internalStartpage = value; PropertyChange(); }
        }
        /// <summary>
        /// Stored as a bool, so an attribute value other than a valid XML boolean (true, false, 1
        /// or 0) makes deserialization fail, unlike the string attributes.
        /// </summary>
        [XmlAttribute(AttributeName = "replaceInternalPortal")]
        public bool ReplaceInternalPortal
        {
            get => replaceInternalPortal;
            set { replaceInternalPortal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "internalPortalHasUserSettings")]
        public bool InternalPortalHasUserSettings
        {
            get => internalPortalHasUserSettings;
            set { internalPortalHasUserSettings = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "externalStartpage")]
        public string ExternalStartpage
        {
            get => externalStartpage;
            set { externalStartpage = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "replaceExternalPortal")]
        public bool ReplaceExternalPortal
        {
            get => replaceExternalPortal;
            set { replaceExternalPortal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "externalPortalHasUserSettings")]
        public bool ExternalPortalHasUserSettings
        {
            get => externalPortalHasUserSettings;
            set { externalPortalHasUserSettings = value; PropertyChange(); }
        }
        /// <summary>
        /// Mobile pages are separate from the start pages above, so setting InternalStartpage
        /// leaves InternalMobilePage unchanged.
        /// </summary>
        [XmlAttribute(AttributeName = "internalMobilePage")]
        public string InternalMobilePage
        {
            get => internalMobilePage;
            set { internalMobilePage = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "externalMobilePage")]
        public string ExternalMobilePage
        {
            get => externalMobilePage;
            set { externalMobilePage = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "useClock")]
        public bool UseClock
        {
            get => useClock;
            set { useClock = value; PropertyChange();  }
        }
        /// <summary>
        /// The support contact values are free text; nothing here checks the phone, email or
        /// website format.
        /// </summary>
        [XmlAttribute(AttributeName = "supportPhone")]
        public string SupportPhone
        {
            get => supportPhone;
            set { supportPhone = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "supportEmail")]
        public string SupportEmail
        {
            get => supportEmail;
            set { supportEmail = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "supportWebsite")]
        public string SupportWebsite
        {
            get => supportWebsite;
            set { supportWebsite = value; PropertyChange(); }
        }
        /// <summary>
        /// TawkToID is stored as given from the tawkToID attribute; if the attribute is absent, it
        /// stays null.
        /// </summary>
        [XmlAttribute(AttributeName = "tawkToID")]
        public string TawkToID
        {
            get => tawkToId;
            set { tawkToId = value; PropertyChange(); }
        }
        /// <summary>
        /// ExitURL is held as given; nothing here checks that it is a valid address.
        /// </summary>
        [XmlAttribute(AttributeName = "exitURL")]
        public string ExitURL
        {
            get => exitUrl;
            set { exitUrl = value; PropertyChange(); }
        }
        /// <summary>
        /// PanelMenu, HideTopBar and HideMenuBar each come as an Internal and External pair, so the
        /// two sides can be switched independently.
        /// </summary>
        [XmlAttribute(AttributeName = "panelMenuInternal")]
        public bool PanelMenuInternal
        {
            get => panelMenuInternal;
            set { panelMenuInternal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "panelMenuExternal")]
        public bool PanelMenuExternal
        {
            get => panelMenuExternal;
            set { panelMenuExternal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "hideTopBarInternal")]
        public bool HideTopBarInternal
        {
            get => hideTopBarInternal;
            set { hideTopBarInternal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "hideTopBarExternal")]
        public bool HideTopBarExternal
        {
            get => hideTopBarExternal;
            set { hideTopBarExternal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "hideMenuBarInternal")]
        public bool HideMenuBarInternal
        {
            get => hideMenuBarInternal;
            set { hideMenuBarInternal = value; PropertyChange(); }
        }
        [XmlAttribute(AttributeName = "hideMenuBarExternal")]
        public bool HideMenuBarExternal
        {
            get => hideMenuBarExternal;
            set { hideMenuBarExternal = value; PropertyChange(); }
        }

    }
}
