/*
 * One property of a base entity as stored in XML: data type, key and identity settings, input
 * control, boolean mapping, file storage options and an optional Domain source. Setters go through
 * SetValue, so each real change marks the model, and BaseEntityPropertyName, TreatAsBoolean and
 * Required also request revalidation. The XxxSpecified members follow the XmlSerializer
 * convention: when one returns false, the matching attribute is left out of the XML, which keeps
 * default and empty values out of the output.
 */
using Silver.Constants;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName = "Property")]
public class Property : BaseComponentEditModel
{
    /// <summary>
    /// Back reference to the owning entity; all three ignore attributes keep it out of JSON and XML
    /// and out of the reflection child walk.
    /// </summary>
    [XmlIgnore]
    [JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public BaseEntityEditModel BaseEntity { get; set; }

    private Label label;
    private Domain domain;

    [XmlElement(ElementName = "Label")]
    public Label Label
    {
        get => label;
        set => SetValue(ref label, value);
    }

    [JsonIgnore] [XmlIgnore] public string DefaultValue { get; set; }

    private string baseEntityPropertyName;

    [XmlAttribute(AttributeName = "baseEntityPropertyName")]
    public string BaseEntityPropertyName
    {
        get => baseEntityPropertyName;
        set
        {
            SetValue(ref baseEntityPropertyName, value);
            // Revalidation is requested on every assignment, even when SetValue found the value
            // unchanged.
            NotifyRevalidate(nameof(BaseEntityPropertyName));
        }
    }

    private string dataType;

    private bool primaryKey;
    private string primaryKeyComposition;
    private Input input;
    private bool treatAsBoolean;
    private string booleanTrueValue;
    private string booleanFalseValue;
    private bool keepUnique;
    private bool required;
    private string inputMask;
    private bool isIdentity;
    private int identityIncrement = 1;
    /// <summary>
    /// IdentitySeedSpecified compares against this same 10000, so both must change together; an
    /// omitted attribute reads back as this initializer value.
    /// </summary>
    private int identitySeed = 10000;

    [XmlAttribute(AttributeName = "IsIdentity")]
    public bool IsIdentity
    {
        get => isIdentity;
        set => SetValue(ref isIdentity, value);
    }

    /// <summary>
    /// Written when the data type is exactly "int" or the property is an identity, so an int
    /// property with isIdentity false still writes IsIdentity="false".
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsIdentitySpecified => dataType == "int" || isIdentity;

    [XmlAttribute(AttributeName = "IdentityIncrement")]
    public int IdentityIncrement
    {
        get => identityIncrement;
        set => SetValue(ref identityIncrement, value);
    }

    /// <summary>
    /// Written only for identity properties; otherwise reading back leaves the initial 1.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IdentityIncrementSpecified => isIdentity;

    [XmlAttribute(AttributeName = "IdentitySeed")]
    public int IdentitySeed
    {
        get => identitySeed;
        set => SetValue(ref identitySeed, value);
    }

    /// <summary>
    /// Example: an identity with seed 10000 omits the attribute, while seed 500 writes it; a
    /// non-identity property never writes it.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IdentitySeedSpecified => isIdentity && identitySeed != 10000;

    [XmlAttribute(AttributeName = "dataType")]
    public string DataType
    {
        get => dataType;
        set => SetValue(ref dataType, value);
    }

    [XmlAttribute(AttributeName = "primaryKey")]
    public bool PrimaryKey
    {
        get => primaryKey;
        set => SetValue(ref primaryKey, value);
    }

    /// <summary>
    /// False is omitted, and a missing attribute reads back as false, so round trips keep the
    /// value; the other flag Specified members work the same way.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool PrimaryKeySpecified => primaryKey;

    [XmlAttribute(AttributeName = "primaryKeyComposition")]
    public string PrimaryKeyComposition
    {
        get => primaryKeyComposition;
        set => SetValue(ref primaryKeyComposition, value);
    }

    [XmlElement(ElementName = "Input")]
    public Input Input
    {
        get => input;
        set => SetValue(ref input, value);
    }

    /// <summary>
    /// Together with dataStorageMethod, this attribute is written only when Input's control type
    /// equals "SilverFileUploader".
    /// </summary>
    private string dataStorageType = "Database";

    [XmlAttribute(AttributeName = "dataStorageType")]
    public string DataStorageType
    { get => dataStorageType; set => SetValue(ref dataStorageType, value); }


    private string rangeEndProperty;

    [XmlAttribute(AttributeName = "rangeEndProperty")]
    public string RangeEndProperty
    {
        get => rangeEndProperty;
        set => SetValue(ref rangeEndProperty, value);
    }

    private string dataStorageFileDirectory;

    [XmlAttribute(AttributeName = "dataStorageFileDirectory")]
    public string DataStorageFileDirectory
    {
        get => dataStorageFileDirectory;
        set => SetValue(ref dataStorageFileDirectory, value);
    }

    public bool DataStorageTypeSpecified
    {
        // A null Input yields null, which is not equal to the string, so the attribute is omitted.
        get => Input?.ControlType == "SilverFileUploader";
    }

    private string dataStorageMethod = "unique";

    private string fileServerEndpoint;

    [XmlAttribute(AttributeName = "fileServerEndpoint")]
    public string FileServerEndpoint
    {
        get => fileServerEndpoint;
        set => SetValue(ref fileServerEndpoint, value);
    }

    /// <summary>
    /// A null or empty endpoint is left out.
    /// </summary>
    public bool FileServerEndpointSpecified => !string.IsNullOrEmpty(fileServerEndpoint);

    [XmlAttribute(AttributeName = "dataStorageMethod")]
    public string DataStorageMethod
    { get => dataStorageMethod; set => SetValue(ref dataStorageMethod, value); }

    public bool DataStorageMethodSpecified => Input?.ControlType == "SilverFileUploader";

    private bool storageNamingEncryption;

    /// <summary>
    /// There is no Specified member here, so the attribute is written for false as well as true.
    /// </summary>
    [XmlAttribute(AttributeName = "storageNamingEncryption")]
    public bool StorageNamingEncryption
    {
        get => storageNamingEncryption;
        set => SetValue(ref storageNamingEncryption, value);
    }


    private string dataStorage;

    [XmlAttribute(AttributeName = "dataStorage")]
    public string DataStorage
    {
        get => dataStorage;
        set => SetValue(ref dataStorage, value);
    }

    [System.Text.Json.Serialization.JsonIgnore]
    public bool DataStorageSpecified
    {
        get => !string.IsNullOrEmpty(dataStorage);
    }

    [XmlAttribute(AttributeName = "treatAsBoolean")]
    public bool TreatAsBoolean
    {
        get => treatAsBoolean;
        set
        {
            SetValue(ref treatAsBoolean, value);
            // As with BaseEntityPropertyName, revalidation follows every assignment.
            NotifyRevalidate(nameof(TreatAsBoolean));
        }
    }
    [System.Text.Json.Serialization.JsonIgnore]
    public bool TreatAsBooleanSpecified => treatAsBoolean;

    [XmlAttribute(AttributeName = "booleanTrueValue")]
    public string BooleanTrueValue
    {
        get => booleanTrueValue;
        set => SetValue(ref booleanTrueValue, value);
    }

    [XmlAttribute(AttributeName = "booleanFalseValue")]
    public string BooleanFalseValue
    {
        get => booleanFalseValue;
        set => SetValue(ref booleanFalseValue, value);
    }


    [XmlAttribute(AttributeName = "keepUnique")]
    public bool KeepUnique
    {
        get => keepUnique;
        set => SetValue(ref keepUnique, value);
    }

    [System.Text.Json.Serialization.JsonIgnore]
    public bool KeepUniqueSpecified => keepUnique;

    [XmlAttribute(AttributeName = "required")]
    public bool Required
    {
        get => required;
        set
        {
            SetValue(ref required, value);
            NotifyRevalidate(nameof(Required));
        }
    }

    [System.Text.Json.Serialization.JsonIgnore]
    public bool RequiredSpecified => required;

    [XmlAttribute(AttributeName = "inputMask")]
    public string InputMask
    {
        get => inputMask;
        set => SetValue(ref inputMask, value);
    }

    private string valueFormat;

    [XmlAttribute(AttributeName = "valueFormat")]
    public string ValueFormat
    {
        get => valueFormat;
        set => SetValue(ref valueFormat, value);
    }

    /// <summary>
    /// An empty inputMask is left out of the XML.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool InputMaskSpecified => !string.IsNullOrEmpty(inputMask);

    /// <summary>
    /// Not written to XML; Properties.HasNewColumn treats a null value here as a new column.
    /// </summary>
    [XmlIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public DbColumnInfo DbColumnInfo { get; set; }

    /// <summary>
    /// Optional per-property source, written as a Domain child element; SetValue hands it the
    /// shared tracker.
    /// </summary>
    [XmlElement(ElementName = "Domain")]
    public Domain Domain
    {
        get => domain;
        set => SetValue(ref domain, value);
    }
}
