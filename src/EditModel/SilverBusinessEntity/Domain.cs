/*
 * Groups the data-source settings of a business-entity list, with one optional child element per
 * source kind, and each setter goes through the base class's SetValue. Only the OleDB part is
 * created with the object. The others stay null until assigned or read from XML.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Domain")]
[XmlType("SilverDomain")]
public class Domain : BaseEditModel
{
    private ESERepository eseRepository;
    private ESCRepository escRepository;
    private OData oData;
    private ESE ese;

    [XmlElement(ElementName = "ESERepository")]
    public ESERepository ESERepository
    {
        get
        {
            return eseRepository;
        }
        set
        {
            this.SetValue(ref eseRepository, value);
        }
    }

    [XmlElement(ElementName = "ESCRepository")]
    public ESCRepository ESCRepository
    {
        get
        {
            return escRepository;
        }
        set
        {
            this.SetValue(ref escRepository, value);
        }
    }

    private OleDB oleDb = new();

    [XmlElement(ElementName = "OleDB")]
    public OleDB OleDB
    {
        get { return oleDb; }
        set { SetValue(ref oleDb, value); }
    }
    
    /// <summary>
    /// Reports whether the OleDB element is worth writing. It is false when oleDb is null or has no
    /// where, order-by or parameter entries. BusinessEntityList relies on it to decide whether to
    /// write the whole Domain.
    /// </summary>
    [JsonIgnore]
    public bool OleDBSpecified => oleDb != null && oleDb.QueryExtensionsSpecified;


    /// <remarks/>
    [XmlElement(ElementName = "OData")]
    public OData OData
    {
        get
        {
            return oData;
        }
        set
        {
            this.SetValue(ref oData, value);
        }
    }

    /// <remarks/>
    [XmlElement(ElementName = "ESE")]
    public ESE ESE
    {
        get
        {
            return ese;
        }
        set
        {
            this.SetValue(ref ese, value);
        }
    }
}
