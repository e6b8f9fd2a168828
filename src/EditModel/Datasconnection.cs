/*
 * Declares the XML models for a business object and its data domain. A BusinessObject carries
 * name, version and domain attributes plus a Domain child element, which can hold OleDB and OData
 * child elements. OleDBEditModel and OdataEditModel are plain property holders with no XML mapping
 * attributes.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Silver.Models.EditModel;

/// <summary>
/// Represent the OLEDB connection class model with the desired annotations so that will be used to construct the silver models class
/// </summary>
[XmlRoot(ElementName="OleDB")]
public class BOOledb {
    public BOOledb()
    {
    }
}


[XmlRoot(ElementName="OData")]
public class BOOData {
    public BOOData()
    {
    }
}


[XmlRoot(ElementName="Domain")]
public class BODomain {

    [XmlElement(ElementName="OleDB")]
    public BOOledb OleDB { get; set; }
    [XmlElement(ElementName="OData")]
    public BOOData OData {get;set;}

    public BODomain()
    {
    }
}

[XmlRoot(ElementName="BusinessObject")]
public class BusinessObjectEditModel :BaseComponentEditModel
{
  [XmlAttribute(AttributeName="name")]
  public string Name { get; set; }

  [XmlAttribute(AttributeName="version")]
  public string Version { get; set; }

  /// <summary>
  /// The domain attribute and the Domain child element share a name but differ in kind, so both can
  /// appear on one BusinessObject node.
  /// </summary>
  [XmlAttribute(AttributeName="domain")]
  public string _Domain { get; set; }

  /// <summary>
  /// Starts as an empty BODomain, so a new object writes a Domain element even when no connection
  /// was set.
  /// </summary>
  [XmlElement(ElementName="Domain")]
  public BODomain Domain { get; set; } =new BODomain() ;
}

public class OleDBEditModel {

    public string Identifier { get; set; }

    public string ConnectionStringEncrypted { get; set; }

    public string ConnectionString { get; set; }

    public string MSSQLSERVER { get; set; }

    public bool Registered { get; set; }
}

public class OdataEditModel {

    public string Identifier { get; set; }

    public string MetaData { get; set; }

    public string BaseUrl { get; set; }
}
