/*
 * Edit model for one business-entity list, read from and written to XML attributes and child
 * elements. Each setter reports the old and new value through the base class's PropertyChange
 * before storing the new one; some do so only when ShouldNotifyChange agrees. The JSON-hidden
 * read-only properties ending in Specified follow XmlSerializer's convention. They keep members
 * that hold their default value out of the XML, so a round trip writes only settings that differ
 * from the defaults.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "BusinessEntityList")]
public class BusinessEntityList : BaseEditModel
{
        /// <summary>
        /// Starts with an empty Domain, so the getter returns non-null until a caller assigns null.
        /// </summary>
        private Domain domain = new Domain();
    private string domainName;
    private string basementDomain;
    private string basementDomainIdentifier;
    private string name;
    private string uiName;
    private string baseListName;
    private string visible;
    private int maxPages;
    private bool directSearch;
    private ExcludeProperties excludeProperties;
    private bool useLazyLoad;
    private string gridTemplate;

    /// <remarks/>
    [XmlElement(ElementName = "Domain")]
    public Domain Domain
    {
        get
        {
            return domain;
        }
        set
        {
            this.SetValue(ref domain, value);
        }
    }

    /// <summary>
    /// The Domain element is written only when its OleDB part carries query extensions; an empty
    /// Domain, or one whose OleDB is null, is left out.
    /// </summary>
    [JsonIgnore]
    public bool DomainSpecified => domain != null && domain.OleDBSpecified;

    /// <remarks/>
    [XmlAttribute(AttributeName = "domain")]
    public string _Domain
    {
        get
        {
            return domainName;
        }
        set
        {
            // The previous value is passed while the field still holds it; the assignment follows.
            PropertyChange("_Domain",domainName,value);
            domainName = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "basementDomain")]
    public string BasementDomain
    {
        get
        {
            return basementDomain;
        }
        set
        {
            PropertyChange("basementDomain",basementDomain,value);
            basementDomain = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "basementDomainIdentifier")]
    public string BasementDomainIdentifier
    {
        get
        {
            return basementDomainIdentifier;
        }
        set
        {
            PropertyChange("basementDomainIdentifier",basementDomainIdentifier,value);
            basementDomainIdentifier = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "name")]
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            // The notification is skipped when ShouldNotifyChange says no, but the new value is
            // stored in either case.
            if(ShouldNotifyChange( name, value))
                PropertyChange("name",name,value);
            name = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "uiName")]
    public string UiName
    {
        get
        {
            return uiName;
        }
        set
        {
            PropertyChange("uiName",uiName,value);
            uiName = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "baseListName")]
    public string BaseListName
    {
        get
        {
            return baseListName;
        }
        set
        {
            if(ShouldNotifyChange( baseListName, value))
                PropertyChange("baseListName",baseListName,value);
            baseListName = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "visible")]
    public string Visible
    {
        get
        {
            return visible;
        }
        set
        {
            if(ShouldNotifyChange( visible, value))
                PropertyChange("visible",visible,value);
            visible = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "pageSize")]
    public int PageSize
    {
        get
        {
            return pageSize;
        }
        set
        {

            // The notification carries the value as given, so a 0 is reported as 0 even though 15
            // is what ends up stored.
            if (ShouldNotifyChange(pageSize, value))
                PropertyChange("pageSize", pageSize, value);
            pageSize = value;

            // Zero is not kept: setting 0 leaves pageSize at 15, so PageSize never reads 0 after a
            // set.
            if (pageSize == 0)
            {
                pageSize = 15; // default
            }
        }
    }

    private int pageSize = 15;

    /// <summary>
    /// Written to XML only for sizes other than 15. For example, 25 is written and 15 is omitted,
    /// so a missing attribute reads back as 15 from the field initializer.
    /// </summary>
    [JsonIgnore]
    public bool PageSizeSpecified => pageSize != 15 && pageSize != 0;

    /// <remarks/>
    [XmlAttribute(AttributeName = "maxPages")]
    public int MaxPages
    {
        get
        {
            return maxPages;
        }
        set
        {
            PropertyChange("maxPages",maxPages,value);
            maxPages = value;
        }
    }

    /// <summary>
    /// maxPages is written only when nonzero; 0 stays out of the XML and reads back as 0.
    /// </summary>
    [JsonIgnore]
    public bool MaxPagesSpecified=> maxPages!= 0;

    /// <remarks/>
    [XmlAttribute(AttributeName = "directSearch")]
    public bool DirectSearch
    {
        get
        {
            return directSearch;
        }
        set
        {
            PropertyChange("directSearch",directSearch,value);
            directSearch = value;
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "useLazyLoad")]
    public bool UseLazyLoad
    {
        get
        {
            return useLazyLoad;
        }
        set
        {
            PropertyChange("useLazyLoad",useLazyLoad,value);
            useLazyLoad = value;
        }
    }

    /// <summary>
    /// Defaults to table, and ListViewModeSpecified keeps that value out of the XML.
    /// </summary>
    private string listViewMode = "table";
    
    /// <remarks/>
    [XmlAttribute(AttributeName = "listViewMode")]
    public string ListViewMode
    {
        get { return listViewMode; }
        set 
        { 
            PropertyChange("listViewMode", listViewMode, value);
            listViewMode = value; 
        }
    }

    /// <summary>
    /// Null also counts as differing from table here, but XmlSerializer writes nothing for a null
    /// attribute value.
    /// </summary>
    [JsonIgnore]
    public bool ListViewModeSpecified => listViewMode != "table";

    /// <remarks/>
    [XmlAttribute(AttributeName = "gridTemplate")]
    public string GridTemplate
    {
        get 
        { 
            return gridTemplate; 
        }
        set 
        {  
            PropertyChange("gridTemplate", gridTemplate, value);
            gridTemplate = value; }
    }

    /// <summary>
    /// Defaults to grid-default-container. GridContainerClassSpecified leaves this value, as well
    /// as null and empty, out of the XML.
    /// </summary>
    private string gridContainerClass = "grid-default-container";

   /// <remarks/>
   [XmlAttribute(AttributeName = "gridContainerClass")]
    public string GridContainerClass
    {
        get { return gridContainerClass; }
        set 
        { 
            PropertyChange("gridContainerClass", gridContainerClass, value);
            gridContainerClass = value;
        }
    }

    [JsonIgnore]
    public bool GridContainerClassSpecified => gridContainerClass != null && gridContainerClass != "" && gridContainerClass != "grid-default-container";



    /// <summary>
    /// Only true is written; false is the default and is omitted.
    /// </summary>
    [JsonIgnore]
    public bool DirectSearchSpecified=> directSearch;

    /// <remarks/>
    [XmlElement(ElementName = "ExcludeProperties")]
    public ExcludeProperties ExcludeProperties
    {
        get
        {
            return excludeProperties;
        }
        set
        {
            // The field has no initializer, so it stays null until it is assigned or deserialized
            // from an ExcludeProperties element.
            SetValue(ref excludeProperties, value);
        }
    }
}
