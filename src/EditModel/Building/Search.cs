/*
 * Maps the Reception XML element and its children onto XmlSerializer classes. Reception bundles an
 * optional Security element, the FilterMasks tree, an OmniBox holding one Search, and a list of
 * InfoDocuments. It also has many string attributes for start pages, portal replacement, support
 * contacts and menu or top-bar visibility, split between internal and external users. Who, What
 * and Actions share one shape: a show attribute and a Controllers list of Controller entries, each
 * with its own optional Security. Every attribute stays a string, so booleans and URLs are not
 * parsed or checked when the XML is read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{
    [XmlRoot(ElementName = "Search")]
    public class Search {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "businessController")]
        public string BusinessController { get; set; }
        [XmlAttribute(AttributeName = "property")]
        public string Property { get; set; }
    }

    [XmlRoot(ElementName = "OmniBox")]
    public class OmniBox
    {
        /// <summary>
        /// OmniBox holds a single Search, not a list.
        /// </summary>
        [XmlElement(ElementName = "Search")]
        public Search Search { get; set; }

    }
    [XmlRoot(ElementName = "InfoDocument")]
    public class InfoDocument
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
        [XmlAttribute(AttributeName = "businessController")]
        public string BusinessController { get; set; }
        [XmlAttribute(AttributeName = "process")]
        public string Process { get; set; }
        [XmlAttribute(AttributeName = "title")]
        public string Title { get; set; }
        [XmlAttribute(AttributeName = "description")]
        public string Description { get; set; }
        [XmlAttribute(AttributeName = "docURL")]
        public string DocURL { get; set; }
        /// <summary>
        /// loginRequired and internalUsersOnly are text flags, and nothing in this class enforces
        /// them.
        /// </summary>
        [XmlAttribute(AttributeName = "loginRequired")]
        public string LoginRequired { get; set; }
        [XmlAttribute(AttributeName = "internalUsersOnly")]
        public string InternalUsersOnly { get; set; }
    }

    [XmlRoot(ElementName = "InfoDocuments")]
    public class InfoDocuments
    {

        /// <summary>
        /// XmlElement on the list places each InfoDocument directly under InfoDocuments, with no
        /// extra wrapper.
        /// </summary>
        [XmlElement(ElementName = "InfoDocument")]
        public List<InfoDocument> InfoDocument { get; set; }
    }

    [XmlRoot(ElementName = "Reception")]
    public class Reception
    {

        [XmlElement(ElementName = "Security")]
        public Security Security { get; set; }
        /// <summary>
        /// Embeds the full FilterMasks tree, so a Reception block carries its own filter masks,
        /// each with its own Security.
        /// </summary>
        [XmlElement(ElementName = "FilterMasks")]
        public FilterMasks FilterMasks { get; set; }
        [XmlElement(ElementName = "OmniBox")]
        public OmniBox OmniBox { get; set; }
        [XmlElement(ElementName = "InfoDocuments")]
        public InfoDocuments InfoDocuments { get; set; }
        [XmlAttribute(AttributeName = "displayValue")]
        public string DisplayValue { get; set; }
        [XmlAttribute(AttributeName = "url")]
        public string Url { get; set; }
        [XmlAttribute(AttributeName = "synergyBaseURL")]
        public string SynergyBaseURL { get; set; }
        /// <summary>
        /// The start page, portal-replacement and user-settings attributes come in internal and
        /// external pairs, and each side of a pair is set independently.
        /// </summary>
        [XmlAttribute(AttributeName = "internalStartpage")]
        public string InternalStartpage { get; set; }
        [XmlAttribute(AttributeName = "replaceInternalPortal")]
        public string ReplaceInternalPortal { get; set; }
        [XmlAttribute(AttributeName = "internalPortalHasUserSettings")]
        public string InternalPortalHasUserSettings { get; set; }
        [XmlAttribute(AttributeName = "externalStartpage")]
        public string ExternalStartpage { get; set; }
        [XmlAttribute(AttributeName = "replaceExternalPortal")]
        public string ReplaceExternalPortal { get; set; }
        [XmlAttribute(AttributeName = "externalPortalHasUserSettings")]
        public string ExternalPortalHasUserSettings { get; set; }
        [XmlAttribute(AttributeName = "internalMobilePage")]
        public string InternalMobilePage { get; set; }
        [XmlAttribute(AttributeName = "externalMobilePage")]
        public string ExternalMobilePage { get; set; }
        /// <summary>
        /// useClock and the panel-menu and hide settings below are text values read as-is, not
        /// booleans.
        /// </summary>
        [XmlAttribute(AttributeName = "useClock")]
        public string UseClock { get; set; }
        [XmlAttribute(AttributeName = "supportPhone")]
        public string SupportPhone { get; set; }
        [XmlAttribute(AttributeName = "supportEmail")]
        public string SupportEmail { get; set; }
        [XmlAttribute(AttributeName = "supportWebsite")]
        public string SupportWebsite { get; set; }
        /// <summary>
        /// Stored as given; nothing here checks its format.
        /// </summary>
        [XmlAttribute(AttributeName = "tawkToID")]
        public string TawkToID { get; set; }
        [XmlAttribute(AttributeName = "exitURL")]
        public string ExitURL { get; set; }
        [XmlAttribute(AttributeName = "panelMenuInternal")]
        public string PanelMenuInternal { get; set; }
        [XmlAttribute(AttributeName = "panelMenuExternal")]
        public string PanelMenuExternal { get; set; }
        [XmlAttribute(AttributeName = "hideTopBarInternal")]
        public string HideTopBarInternal { get; set; }
        [XmlAttribute(AttributeName = "hideTopBarExternal")]
        public string HideTopBarExternal { get; set; }
        [XmlAttribute(AttributeName = "hideMenuBarInternal")]
        public string HideMenuBarInternal { get; set; }
        [XmlAttribute(AttributeName = "hideMenuBarExternal")]
        public string HideMenuBarExternal { get; set; }
    }

	[XmlRoot(ElementName = "Controller")]
	public class Controller
	{

		/// <summary>
		/// Each Controller entry can carry its own Security element, separate from Security
		/// elements elsewhere in the tree.
		/// </summary>
		[XmlElement(ElementName = "Security")]
		public Security Security { get; set; }
		[XmlAttribute(AttributeName = "uiName")]
		public string UiName { get; set; }
		[XmlAttribute(AttributeName = "controllerName")]
		public string ControllerName { get; set; }
		[XmlAttribute(AttributeName = "alternateURL")]
		public string AlternateURL { get; set; }
		[XmlAttribute(AttributeName = "active")]
		public string Active { get; set; }
		/// <summary>
		/// Target is stored as text. No default is applied when the attribute is absent, so it
		/// stays null.
		/// </summary>
		[XmlAttribute(AttributeName = "target")]
		public string Target { get; set; }
	}

	[XmlRoot(ElementName = "Controllers")]
	public class Controllers
	{

		/// <summary>
		/// Controller elements repeat directly under Controllers.
		/// </summary>
		[XmlElement(ElementName = "Controller")]
		public List<Controller> Controller { get; set; }
	}

	[XmlRoot(ElementName = "Who")]
	public class Who
	{

		/// <summary>
		/// Who, What and Actions are separate classes with identical members. Each maps its own
		/// element name while sharing the Controllers type.
		/// </summary>
		[XmlElement(ElementName = "Controllers")]
		public Controllers Controllers { get; set; }
		/// <summary>
		/// show is read as raw text with no conversion.
		/// </summary>
		[XmlAttribute(AttributeName = "show")]
		public string Show { get; set; }
	}

	[XmlRoot(ElementName = "What")]
	public class What
	{

		[XmlElement(ElementName = "Controllers")]
		public Controllers Controllers { get; set; }
		[XmlAttribute(AttributeName = "show")]
		public string Show { get; set; }
	}

	[XmlRoot(ElementName = "Actions")]
	public class Actions
	{

		[XmlElement(ElementName = "Controllers")]
		public Controllers Controllers { get; set; }
		[XmlAttribute(AttributeName = "show")]
		public string Show { get; set; }
	}
}
