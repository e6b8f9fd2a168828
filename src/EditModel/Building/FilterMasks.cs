/*
 * Maps a FilterMasks XML block onto plain classes for XmlSerializer. FilterMasks holds repeated
 * FilterMask entries. Each FilterMask carries an optional Security element, the properties to
 * search and to build titles from, and a toolbar whose items can name a copy action, an extended
 * method or a quick-edit property. Attributes map to string properties with no type conversion, so
 * flags such as active, sort or allowCreate arrive as raw text and any parsing is left to the
 * caller. Single child elements missing from the XML leave their properties null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Building
{


    [XmlRoot(ElementName = "SearchProperty")]
    public class SearchProperty
    {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "SearchProperties")]
    public class SearchProperties
    {

        /// <summary>
        /// XmlElement on a list makes each SearchProperty a direct repeated child of
        /// SearchProperties, with no extra wrapper element around the list.
        /// </summary>
        [XmlElement(ElementName = "SearchProperty")]
        public List<SearchProperty> SearchProperty { get; set; }
    }

    [XmlRoot(ElementName = "TitleProperty")]
    public class TitleProperty
    {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "TitleProperties")]
    public class TitleProperties
    {

        /// <summary>
        /// A title is described by repeated TitleProperty children plus the imageProperty and
        /// separator attributes on the same TitleProperties element.
        /// </summary>
        [XmlElement(ElementName = "TitleProperty")]
        public List<TitleProperty> TitleProperty { get; set; }
        [XmlAttribute(AttributeName = "imageProperty")]
        public string ImageProperty { get; set; }
        [XmlAttribute(AttributeName = "separator")]
        public string Separator { get; set; }
    }

    [XmlRoot(ElementName = "CopyAction")]
    public class CopyAction
    {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "textDescription")]
        public string TextDescription { get; set; }
    }

    /// <summary>
    /// Same attribute shape as CopyAction but serialized under its own element name.
    /// </summary>
    [XmlRoot(ElementName = "ExtendedMethod")]
    public class ExtendedMethod
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "textDescription")]
        public string TextDescription { get; set; }
    }
 

    [XmlRoot(ElementName = "Property")]
    public class Property
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlRoot(ElementName = "QuickEdit")]
    public class QuickEdit
    {
        /// <summary>
        /// QuickEdit holds a single Property rather than a list.
        /// </summary>
        [XmlElement(ElementName = "Property")]
        public Property Property { get; set; }
    }

    [XmlRoot(ElementName = "ToolBarItem")]
    public class ToolBarItem
    {
        /// <summary>
        /// A toolbar item may carry any of these three child elements. Nothing here requires
        /// exactly one of them, and the type attribute is stored separately as plain text.
        /// </summary>
        [XmlElement(ElementName = "CopyAction")]
        public CopyAction CopyAction { get; set; }
        [XmlElement(ElementName = "ExtendedMethod")]
        public ExtendedMethod ExtendedMethod { get; set; }
        [XmlElement(ElementName = "QuickEdit")]
        public QuickEdit QuickEdit { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName { get; set; }
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
        [XmlAttribute(AttributeName = "icon")]
        public string Icon { get; set; }
    }

    [XmlRoot(ElementName = "ToolBarItems")]
    public class ToolBarItems
    {

        [XmlElement(ElementName = "ToolBarItem")]
        public List<ToolBarItem> ToolBarItem { get; set; }
    }

    [XmlRoot(ElementName = "FilterMask")]
    public class FilterMask
    {

        /// <summary>
        /// The same Security type that IndexButton, QuickJump and Reception use, so one security
        /// shape applies across the building elements.
        /// </summary>
        [XmlElement(ElementName = "Security")]
        public Security Security { get; set; }
        [XmlElement(ElementName = "SearchProperties")]
        public SearchProperties SearchProperties { get; set; }
        [XmlElement(ElementName = "TitleProperties")]
        public TitleProperties TitleProperties { get; set; }
        [XmlElement(ElementName = "ToolBarItems")]
        public ToolBarItems ToolBarItems { get; set; }
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName { get; set; }
        [XmlAttribute(AttributeName = "businessController")]
        public string BusinessController { get; set; }
        [XmlAttribute(AttributeName = "menuIcon")]
        public string MenuIcon { get; set; }
        /// <summary>
        /// Kept as text, like every attribute below; the serializer does not check that it holds a
        /// boolean or a valid sort value.
        /// </summary>
        [XmlAttribute(AttributeName = "active")]
        public string Active { get; set; }
        [XmlAttribute(AttributeName = "orderProperty")]
        public string OrderProperty { get; set; }
        [XmlAttribute(AttributeName = "sort")]
        public string Sort { get; set; }
        [XmlAttribute(AttributeName = "allowCreate")]
        public string AllowCreate { get; set; }
    }

    [XmlRoot(ElementName = "FilterMasks")]
    public class FilterMasks
    {
        /// <summary>
        /// FilterMask elements repeat directly under FilterMasks. restrictTabletMenu is likewise
        /// raw text.
        /// </summary>
        [XmlElement(ElementName = "FilterMask")]
        public List<FilterMask> FilterMask { get; set; }
        [XmlAttribute(AttributeName = "restrictTabletMenu")]
        public string RestrictTabletMenu { get; set; }
    }
}
