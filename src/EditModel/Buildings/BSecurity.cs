/*
 * Maps a set of XML configuration elements to editable classes through XmlSerializer attributes:
 * index buttons, quick-jump groups, filter masks with their search, title and toolbar settings,
 * omnibox searches and info documents. A BSecurity element can sit under a button, a quick jump, a
 * quick-jump group or a filter mask. It holds optional internal-user and external-user children,
 * and these repeat its method, domain and identifier attributes and add a redirect URL. Every
 * class derives from BaseEditModel, and most setters store the new value in a backing field before
 * calling PropertyChange, so that call already sees the updated field. Apart from IconOnly, Active
 * and NewWindow, flags stay raw strings and their text is not parsed here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    /// <summary>
    /// XML names come from the Xml* attributes, not from the C# names. XmlRoot only takes effect
    /// when BSecurity is itself the object being serialized. When it is nested, the owning
    /// property's XmlElement gives the name, and every owner in this file also uses Security.
    /// </summary>
    [XmlRoot(ElementName = "Security")]
    public class BSecurity : BaseEditModel
    {
        /// <summary>
        /// Each string field is null until its setter runs, and XmlSerializer leaves a null
        /// attribute out of the written XML, so an unset method, domain or identifier produces no
        /// attribute at all.
        /// </summary>
        private string? method;
        private string? domain;
        private string? identifier;
        private BInternalUser? internalUser;
        private BExternalUser? externalUser;

        [XmlAttribute(AttributeName = "method")]
        public string? Method
        {
            get { return method; }
            set { method = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "domain")]
        public string? Domain
        {
            get { return domain; }
            set { domain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string? Identifier
        {
            get { return identifier; }
            set { identifier = value; PropertyChange(); }
        }

        /// <summary>
        /// InternalUser and ExternalUser are independent optional children. A null one is written
        /// as no element, both may be present together, and this class does not check whether they
        /// agree with its own method, domain or identifier.
        /// </summary>
        [XmlElement(ElementName = "InternalUser")]
        public BInternalUser? InternalUser
        {
            get { return internalUser; }
            set { internalUser = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "ExternalUser")]
        public BExternalUser? ExternalUser
        {
            get { return externalUser; }
            set { externalUser = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Holds one button entry: display text, tooltip, controller name or alternate URL, icon and
    /// two boolean switches, plus an optional nested Security element.
    /// </summary>
    [XmlRoot(ElementName = "IndexButton")]
    public class IndexButton : BaseEditModel
    {
        private BSecurity? security;
        /// <summary>
        /// controllerName starts as an empty string, so a new button returns "" rather than null
        /// and is written with controllerName="". The setter's ! only silences the nullable
        /// warning, so assigning null does store null, and the attribute is then omitted.
        /// </summary>
        private string controllerName = "";
        private string? uiName;
        private string? tooltip;
        private string? alternateUrl;
        private bool active;
        private string? icon;
        private bool newWindow;

        /// <summary>
        /// CssClass is an auto-property and does not go through PropertyChange, unlike the other
        /// button properties.
        /// </summary>
        [XmlAttribute(AttributeName = "cssClass")]
        public string? CssClass { get; set; }

        [XmlElement(ElementName = "Security")]
        public BSecurity? Security
        {
            get { return security; }
            set { security = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "uiName")]
        public string? UiName
        {
            get { return uiName; }
            set { uiName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "tooltip")]
        public string? Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; PropertyChange(); }
        }

        /// <summary>
        /// The property is declared string? over a non-nullable field, so both "" and null can be
        /// read back, depending on what was last assigned.
        /// </summary>
        [XmlAttribute(AttributeName = "controllerName")]
        public string? ControllerName
        {
            get { return controllerName; }
            set { controllerName = value!; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "alternateURL")]
        public string? AlternateURL
        {
            get { return alternateUrl; }
            set { alternateUrl = value; PropertyChange(); }
        }

        /// <summary>
        /// Active and NewWindow are bool value types, so XmlSerializer always writes them as "true"
        /// or "false". Reading accepts only xsd boolean text such as true, false, 1 or 0, and any
        /// other text makes deserialization fail.
        /// </summary>
        [XmlAttribute(AttributeName = "active")]
        public bool Active
        {
            get { return active; }
            set { active = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "icon")]
        public string? Icon
        {
            get { return icon; }
            set { icon = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "newWindow")]
        public bool NewWindow
        {
            get { return newWindow; }
            set { newWindow = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Groups buttons under one IndexButtons element, with display options that apply to the group
    /// as a whole rather than to a single button.
    /// </summary>
    [XmlRoot(ElementName = "IndexButtons")]
    public class IndexButtons : BaseEditModel
    {
        private List<IndexButton>? indexButton;
        /// <summary>
        /// type defaults to "Menu", and Position below defaults to "b". XmlSerializer constructs
        /// the object first and then sets only the attributes present in the XML, so a document
        /// without Type or Position keeps these defaults, and because they are non-null strings
        /// they are always written back.
        /// </summary>
        private string type = "Menu";

        /// <summary>
        /// IconOnly, DefaultCssClasses, Position and Type do not call PropertyChange; only Buttons
        /// does in this class.
        /// </summary>
        [XmlAttribute(AttributeName = "IconOnly")]
        public bool IconOnly { get; set; }

        [XmlAttribute(AttributeName = "DefaultCssClasses")]
        public string? DefaultCssClasses { get; set; }

        [XmlAttribute(AttributeName = "Position")]
        public string Position { get; set; } = "b";

        [XmlAttribute(AttributeName = "Type")]
        public string Type { get => type; set => type = value; }

        /// <summary>
        /// XmlElement on a list writes each entry as a sibling IndexButton element directly inside
        /// IndexButtons, with no wrapper element. A null or empty list writes no IndexButton
        /// elements, and reading keeps the document order.
        /// </summary>
        [XmlElement(ElementName = "IndexButton")]
        public List<IndexButton>? Buttons
        {
            get { return indexButton; }
            set { indexButton = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// A single jump target made of a URL, its display text and an optional Security element.
    /// </summary>
    [XmlRoot(ElementName = "QuickJump")]
    public class QuickJump : BaseEditModel
    {
        private string? url;
        private string? displayValue;
        private BSecurity? security;

        [XmlAttribute(AttributeName = "url")]
        public string? Url
        {
            get { return url; }
            set { url = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "displayValue")]
        public string? DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "Security")]
        public BSecurity? Security
        {
            get { return security; }
            set { security = value; PropertyChange(); }
        }
    }
    /// <summary>
    /// Security can appear both on the group and on each QuickJump inside it. This class only
    /// stores the two levels side by side and does not combine or inherit one from the other.
    /// </summary>
    [XmlRoot(ElementName = "QuickJumpGroup")]
    public class QuickJumpGroup : BaseEditModel
    {
        private List<QuickJump>? quickJump;
        private string? displayValue;
        private BSecurity? security;

        /// <summary>
        /// Repeated QuickJump elements map straight into this list in document order. The property
        /// shares its name with the QuickJump class, and C# still resolves the type in the
        /// declaration.
        /// </summary>
        [XmlElement(ElementName = "QuickJump")]
        public List<QuickJump>? QuickJump
        {
            get { return quickJump; }
            set { quickJump = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "displayValue")]
        public string? DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "Security")]
        public BSecurity? Security
        {
            get { return security; }
            set { security = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Holds the quick-jump groups as repeated QuickJumpGroup elements and has no attributes of its
    /// own.
    /// </summary>
    [XmlRoot(ElementName = "QuickJumps")]
    public class QuickJumps : BaseEditModel
    {
        private List<QuickJumpGroup>? quickJumpGroup;
        [XmlElement(ElementName = "QuickJumpGroup")]
        public List<QuickJumpGroup>? QuickJumpGroup
        {
            get { return quickJumpGroup; }
            set { quickJumpGroup = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// BInternalUser and BExternalUser have identical members and differ only in their element
    /// names. A change made to one class does not carry over to the other.
    /// </summary>
    [XmlRoot(ElementName = "InternalUser")]
    public class BInternalUser : BaseEditModel
    {
        private string? method;
        private string? domain;
        private string? identifier;
        private string? redirectUrl;

        [XmlAttribute(AttributeName = "method")]
        public string? Method
        {
            get { return method; }
            set { method = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "domain")]
        public string? Domain
        {
            get { return domain; }
            set { domain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string? Identifier
        {
            get { return identifier; }
            set { identifier = value; PropertyChange(); }
        }

        /// <summary>
        /// XML attribute names are case-sensitive, so the document must spell redirectURL exactly.
        /// A redirectUrl attribute would be ignored and leave the property null.
        /// </summary>
        [XmlAttribute(AttributeName = "redirectURL")]
        public string? RedirectURL
        {
            get { return redirectUrl; }
            set { redirectUrl = value; PropertyChange(); }
        }
    }

    [XmlRoot(ElementName = "ExternalUser")]
    public class BExternalUser : BaseEditModel
    {
        private string? method;
        private string? domain;
        private string? identifier;
        private string? redirectUrl;

        [XmlAttribute(AttributeName = "method")]
        public string? Method
        {
            get { return method; }
            set { method = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "domain")]
        public string? Domain
        {
            get { return domain; }
            set { domain = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string? Identifier
        {
            get { return identifier; }
            set { identifier = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "redirectURL")]
        public string? RedirectURL
        {
            get { return redirectUrl; }
            set { redirectUrl = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Holds one filter mask: naming, controller, icon and ordering attributes, plus optional
    /// Security, SearchProperties, TitleProperties and ToolBarItems children, each of which stays
    /// null when its element is absent.
    /// </summary>
    [XmlRoot(ElementName = "FilterMask")]
    public class BFilterMask : BaseEditModel
    {
        private string? name;
        private string? uiName;
        private string? businessController;
        private string? menuIcon;
        private string? active;
        private string? orderProperty;
        private string? sort;
        private string? allowCreate;
        private BSecurity? security;
        private BSearchProperties? searchProperties;
        private TitleProperties? titleProperties;
        private ToolBarItems? toolBarItems;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "uiName")]
        public string? UiName
        {
            get { return uiName; }
            set { uiName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "businessController")]
        public string? BusinessController
        {
            get { return businessController; }
            set { businessController = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "menuIcon")]
        public string? MenuIcon
        {
            get { return menuIcon; }
            set { menuIcon = value; PropertyChange(); }
        }

        /// <summary>
        /// active, sort and allowCreate are kept as raw attribute text. Unlike IndexButton.Active
        /// there is no boolean conversion, so any text round-trips unchanged, and reading it never
        /// fails on an unexpected value.
        /// </summary>
        [XmlAttribute(AttributeName = "active")]
        public string? Active
        {
            get { return active; }
            set { active = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "orderProperty")]
        public string? OrderProperty
        {
            get { return orderProperty; }
            set { orderProperty = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "sort")]
        public string? Sort
        {
            get { return sort; }
            set { sort = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "allowCreate")]
        public string? AllowCreate
        {
            get { return allowCreate; }
            set { allowCreate = value; PropertyChange(); }
        }

        /// <summary>
        /// The four child objects are only stored here; the mask does not create empty children, so
        /// a caller must check each one for null before walking into it.
        /// </summary>
        [XmlElement(ElementName = "Security")]
        public BSecurity? Security
        {
            get { return security; }
            set { security = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "SearchProperties")]
        public BSearchProperties? SearchProperties
        {
            get { return searchProperties; }
            set { searchProperties = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "TitleProperties")]
        public TitleProperties? TitleProperties
        {
            get { return titleProperties; }
            set { titleProperties = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "ToolBarItems")]
        public ToolBarItems? ToolBarItems
        {
            get { return toolBarItems; }
            set { toolBarItems = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Holds one name attribute per SearchProperty element and nothing else.
    /// </summary>
    [XmlRoot(ElementName = "SearchProperty")]
    public class BSearchProperty : BaseEditModel
    {
        private string? name;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Adds the SearchProperties wrapper element around repeated SearchProperty entries. The XML
    /// therefore nests two levels deep, unlike IndexButtons, whose buttons sit directly under it.
    /// </summary>
    [XmlRoot(ElementName = "SearchProperties")]
    public class BSearchProperties : BaseEditModel
    {
        private List<BSearchProperty>? searchProperty;

        [XmlElement(ElementName = "SearchProperty")]
        public List<BSearchProperty>? SearchProperty
        {
            get { return searchProperty; }
            set { searchProperty = value; PropertyChange(); }
        }
    }

    [XmlRoot(ElementName = "TitleProperty")]
    public class TitleProperty : BaseEditModel
    {

        private string? name;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Keeps the TitleProperty names in document order, along with the imageProperty and separator
    /// attributes. Joining the names with the separator is not done in this class.
    /// </summary>
    [XmlRoot(ElementName = "TitleProperties")]
    public class TitleProperties : BaseEditModel
    {
        private List<TitleProperty>? titleProperty;
        private string? imageProperty;
        private string? separator;

        [XmlElement(ElementName = "TitleProperty")]
        public List<TitleProperty>? TitleProperty
        {
            get { return titleProperty; }
            set { titleProperty = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "imageProperty")]
        public string? ImageProperty
        {
            get { return imageProperty; }
            set { imageProperty = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "separator")]
        public string? Separator
        {
            get { return separator; }
            set { separator = value; PropertyChange(); }
        }
    }

    [XmlRoot(ElementName = "Property")]
    public class BProperty : BaseEditModel
    {
        private string? name;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Holds a QuickEdit element made of repeated Property entries, each of which carries only a
    /// name.
    /// </summary>
    [XmlRoot(ElementName = "QuickEdit")]
    public class QuickEdit : BaseEditModel
    {
        private List<BProperty>? property;

        [XmlElement(ElementName = "Property")]
        public List<BProperty>? Property
        {
            get { return property; }
            set { property = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Describes one toolbar entry by name, display text, type and icon. It has optional QuickEdit,
    /// ExtendedMethod and CopyAction children, and nothing here limits it to one of them.
    /// </summary>
    [XmlRoot(ElementName = "ToolBarItem")]
    public class ToolBarItem : BaseEditModel
    {
        private QuickEdit? quickEdit;
        private string? name;
        private string? uiName;
        private string? type;
        private string? icon;
        private BExtendedMethod? extendedMethod;
        private BCopyAction? copyAction;

        [XmlElement(ElementName = "QuickEdit")]
        public QuickEdit? QuickEdit
        {
            get { return quickEdit; }
            set { quickEdit = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "uiName")]
        public string? UiName
        {
            get { return uiName; }
            set { uiName = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "type")]
        public string? Type
        {
            get { return type; }
            set { type = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "icon")]
        public string? Icon
        {
            get { return icon; }
            set { icon = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "ExtendedMethod")]
        public BExtendedMethod? ExtendedMethod
        {
            get { return extendedMethod; }
            set { extendedMethod = value; PropertyChange(); }
        }

        [XmlElement(ElementName = "CopyAction")]
        public BCopyAction? CopyAction
        {
            get { return copyAction; }
            set { copyAction = value; PropertyChange(); }
        }
    }
    /// <summary>
    /// BExtendedMethod and BCopyAction share the same two attributes and are told apart only by
    /// element name.
    /// </summary>
    [XmlRoot(ElementName = "ExtendedMethod")]
    public class BExtendedMethod : BaseEditModel
    {
        private string? name;
        private string? textDescription;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "textDescription")]
        public string? TextDescription
        {
            get { return textDescription; }
            set { textDescription = value; PropertyChange(); }
        }
    }

    [XmlRoot(ElementName = "CopyAction")]
    public class BCopyAction : BaseEditModel
    {
        private string? name;
        private string? textDescription;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "textDescription")]
        public string? TextDescription
        {
            get { return textDescription; }
            set { textDescription = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Wraps repeated ToolBarItem elements under a single ToolBarItems element.
    /// </summary>
    [XmlRoot(ElementName = "ToolBarItems")]
    public class ToolBarItems : BaseEditModel
    {
        private List<ToolBarItem>? toolBarItem;

        [XmlElement(ElementName = "ToolBarItem")]
        public List<ToolBarItem>? ToolBarItem
        {
            get { return toolBarItem; }
            set { toolBarItem = value; PropertyChange(); }
        }
    }
    /// <summary>
    /// Serves as the container for every filter mask and carries a restrictTabletMenu attribute,
    /// which is stored as raw text.
    /// </summary>
    [XmlRoot(ElementName = "FilterMasks")]
    public class BFilterMasks : BaseEditModel
    {
        private List<BFilterMask>? filterMask;
        private string? restrictTabletMenu;

        [XmlElement(ElementName = "FilterMask")]
        public List<BFilterMask>? FilterMask
        {
            get { return filterMask; }
            set { filterMask = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "restrictTabletMenu")]
        public string? RestrictTabletMenu
        {
            get { return restrictTabletMenu; }
            set { restrictTabletMenu = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Names a search by its name, a controller and a property. All three are optional strings with
    /// no checks.
    /// </summary>
    [XmlRoot(ElementName = "Search")]
    public class BSearch : BaseEditModel
    {
        private string? name;
        private string? businessController;
        private string? property;

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "businessController")]
        public string? BusinessController
        {
            get { return businessController; }
            set { businessController = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "property")]
        public string? Property
        {
            get { return property; }
            set { property = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Maps repeated Search elements under OmniBox into a list in document order.
    /// </summary>
    [XmlRoot(ElementName = "OmniBox")]
    public class OmniBox : BaseEditModel
    {
        private List<BSearch>? search;

        [XmlElement(ElementName = "Search")]
        public List<BSearch>? Search
        {
            get { return search; }
            set { search = value; PropertyChange(); }
        }
    }

    /// <summary>
    /// Describes an info document through string attributes alone. loginRequired and
    /// internalUsersOnly are kept as text, so any value reads and writes without conversion or
    /// failure.
    /// </summary>
    [XmlRoot(ElementName = "InfoDocument")]
    public class InfoDocument : BaseEditModel
    {
        private string? id;
        private string? type;
        private string? businessController;
        private string? process;
        private string? title;
        private string? description;
        private string? docUrl;
        private string? loginRequired;
        private string? internalUsersOnly;

        [XmlAttribute(AttributeName = "id")]
        public string? Id
        {
            get { return id; }
            set { id = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "type")]
        public string? Type
        {
            get { return type; }
            set { type = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "businessController")]
        public string? BusinessController
        {
            get { return businessController; }
            set { businessController = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "process")]
        public string? Process
        {
            get { return process; }
            set { process = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "title")]
        public string? Title
        {
            get { return title; }
            set { title = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "description")]
        public string? Description
        {
            get { return description; }
            set { description = value; PropertyChange(); }
        }

        /// <summary>
        /// The XML spells this attribute docURL, and because matching is case-sensitive, a docUrl
        /// attribute would not fill it.
        /// </summary>
        [XmlAttribute(AttributeName = "docURL")]
        public string? DocURL
        {
            get { return docUrl; }
            set { docUrl = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "loginRequired")]
        public string? LoginRequired
        {
            get { return loginRequired; }
            set { loginRequired = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "internalUsersOnly")]
        public string? InternalUsersOnly
        {
            get { return internalUsersOnly; }
            set { internalUsersOnly = value; PropertyChange(); }
        }
    }
}
