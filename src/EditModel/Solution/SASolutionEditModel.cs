/*
 * Models the XML configuration of a solution. SASolutionEditModel is the Solution root; it holds
 * authorizations, user management, variables, secrets, update settings, territories, named
 * directories and a Domains block of per-service connection lists. Leaf entries such as OData,
 * ESE, Twilio and Territory store each attribute in a field and report the edit through
 * PropertyChange, while nested sections go through SetValue. List wrappers keep the
 * collection-changed handler and tracker on whichever list is current. SolutionDirectoryManagement
 * expands a path that starts with a directory name into a path under that directory's configured
 * location.
 */
using System.Xml.Serialization;
using Silver.Models.Authorizations;

namespace Silver.Models.EditModel.Solution;

/// <summary>
/// One OData connection entry, serialized as an OData element whose settings are all XML
/// attributes.
/// </summary>
[XmlRoot(ElementName = "OData")]
public class OData : BaseEditModel
{
    private string identifier;
    [XmlAttribute(AttributeName = "identifier")]
    public string Identifier
    {
        get => identifier;
        set
        {
            identifier = value;
            PropertyChange();
        }
    }

    private string baseUrl;
    [XmlAttribute(AttributeName = "baseURL")]
    public string BaseURL
    {
        get => baseUrl;
        set
        {
            baseUrl = value;
            PropertyChange();
        }
    }

    private string meta;
    [XmlAttribute(AttributeName = "meta")]
    public string Meta
    {
        get => meta;
        set
        {
            meta = value;
            PropertyChange();
        }
    }

    private string authorizationProfileId;
    [XmlAttribute(AttributeName = "authorizationProfileId")]
    public string AuthorizationProfileId
    {
        get => authorizationProfileId;
        set
        {
            authorizationProfileId = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Each of these returns false in every case. Serializers that honour the ShouldSerialize
    /// convention, Json.NET among them, therefore leave out ClientID, ClientSecret and Registered
    /// even when they hold values.
    /// </summary>
    public bool ShouldSerializeClientID() => false;  
    public bool ShouldSerializeClientSecret() => false;  
    public bool ShouldSerializeRegistered() => false;  
    
    private string clientId;
    [XmlAttribute(AttributeName = "clientID")]
    public string ClientID
    {
        get => clientId;
        set
        {
            clientId = value;
            PropertyChange();
        }
    }

    private string clientSecret;
    [XmlAttribute(AttributeName = "clientSecret")]
    public string ClientSecret
    {
        get => clientSecret;
        set
        {
            clientSecret = value;
            PropertyChange();
        }
    }

    private bool registered;
    [XmlAttribute(AttributeName = "registered")]
    public bool Registered
    {
        get => registered;
        set
        {
            registered = value;
            PropertyChange();
        }
    }
}

/// <summary>
/// The list field starts null and no constructor fills it, so the getter returns null until the
/// setter first runs. The setter then replaces a null argument with an empty list.
/// </summary>
[XmlRoot(ElementName = "ODataDomains")]
public class ODataDomains : BaseEditModel
{
    [XmlElement(ElementName = "OData")]
    public System.Collections.ObjectModel.ObservableCollection<OData> OData
    {
        get => oData;
        // The null check covers the first assignment, when no list exists yet. Detaching before
        // the swap means a replaced list no longer calls Property_CollectionChanged.
        set
        {
            if (oData != null)
                oData.CollectionChanged -= Property_CollectionChanged;
            oData = value ?? new System.Collections.ObjectModel.ObservableCollection<OData>();
            oData.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(oData);
            MarkChanged();
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<OData> oData;
}

/// <summary>
/// Same wrapper pattern, but over plain strings. Only adds, removes and replacements in the list
/// raise events; an entry has no change notification of its own.
/// </summary>
[XmlRoot(ElementName = "PanoramioDomains")]
public class PanoramioDomains : BaseEditModel
{
    [XmlElement(ElementName = "Panoramio")]
    public System.Collections.ObjectModel.ObservableCollection<string> Panoramio
    {
        get => panoramio;
        set
        {
            if (panoramio != null)
                panoramio.CollectionChanged -= Property_CollectionChanged;
            panoramio = value ?? new System.Collections.ObjectModel.ObservableCollection<string>();
            panoramio.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(panoramio);
            MarkChanged();
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<string> panoramio;
}

/// <summary>
/// One ESE entry: connection string and type, service address and domain, user name, password,
/// authentication mode and a registered flag, all written as XML attributes.
/// </summary>
[XmlRoot(ElementName = "ESE")]
public class ESE : BaseEditModel
{
    private string identifier;
    [XmlAttribute(AttributeName = "identifier")]
    public string Identifier
    {
        get => identifier;
        set
        {
            identifier = value;
            PropertyChange();
        }
    }

    private string oleDbConnectionString;
    [XmlAttribute(AttributeName = "oleDBConnectionString")]
    public string OleDBConnectionString
    {
        get => oleDbConnectionString;
        set
        {
            oleDbConnectionString = value;
            PropertyChange();
        }
    }

    private string oleDbType;
    [XmlAttribute(AttributeName = "oleDBType")]
    public string OleDBType
    {
        get => oleDbType;
        set
        {
            oleDbType = value;
            PropertyChange();
        }
    }

    private string serviceUrl;
    [XmlAttribute(AttributeName = "serviceURL")]
    public string ServiceURL
    {
        get => serviceUrl;
        set
        {
            serviceUrl = value;
            PropertyChange();
        }
    }

    private string serviceDomain;
    [XmlAttribute(AttributeName = "serviceDomain")]
    public string ServiceDomain
    {
        get => serviceDomain;
        set
        {
            serviceDomain = value;
            PropertyChange();
        }
    }

    private string serviceUserName;
    [XmlAttribute(AttributeName = "serviceUserName")]
    public string ServiceUserName
    {
        get => serviceUserName;
        set
        {
            serviceUserName = value;
            PropertyChange();
        }
    }

    private string servicePassword;
    [XmlAttribute(AttributeName = "servicePassword")]
    public string ServicePassword
    {
        get => servicePassword;
        set
        {
            servicePassword = value;
            PropertyChange();
        }
    }

    private string authenticationMode;
    [XmlAttribute(AttributeName = "authenticationMode")]
    public string AuthenticationMode
    {
        get => authenticationMode;
        set
        {
            authenticationMode = value;
            PropertyChange();
        }
    }

    private bool registered;
    [XmlAttribute(AttributeName = "registered")]
    public bool Registered
    {
        get => registered;
        set
        {
            registered = value;
            PropertyChange();
        }
    }
}

/// <summary>
/// Same null-initialized list wrapper as ODataDomains, holding ESE entries.
/// </summary>
[XmlRoot(ElementName = "ESEDomains")]
public class ESEDomains : BaseEditModel
{

    [XmlElement(ElementName = "ESE")]
    public System.Collections.ObjectModel.ObservableCollection<ESE> ESE
    {
        get => ese;
        set
        {
            if (ese != null)
                ese.CollectionChanged -= Property_CollectionChanged;
            ese = value ?? new System.Collections.ObjectModel.ObservableCollection<ESE>();
            ese.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(ese);
            MarkChanged();
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<ESE> ese;
}

/// <summary>
/// One Twilio entry; each setter stores the value and calls PropertyChange.
/// </summary>
[XmlRoot(ElementName = "Twilio")]
public class Twilio : BaseEditModel
{
    private string identifier;
    [XmlAttribute(AttributeName = "identifier")]
    public string Identifier
    {
        get => identifier;
        set
        {
            identifier = value;
            PropertyChange();
        }
    }

    private string accountSid;
    [XmlAttribute(AttributeName = "accountSid")]
    public string AccountSid
    {
        get => accountSid;
        set
        {
            accountSid = value;
            PropertyChange();
        }
    }

    private string authToken;
    [XmlAttribute(AttributeName = "authToken")]
    public string AuthToken
    {
        get => authToken;
        set
        {
            authToken = value;
            PropertyChange();
        }
    }

    private string phoneNumber;
    [XmlAttribute(AttributeName = "phoneNumber")]
    public string PhoneNumber
    {
        get => phoneNumber;
        set
        {
            phoneNumber = value;
            PropertyChange();
        }
    }

    private string main;
    [XmlAttribute(AttributeName = "main")]
    public string Main
    {
        get => main;
        set
        {
            main = value;
            PropertyChange();
        }
    }

    private bool registered;
    [XmlAttribute(AttributeName = "registered")]
    public bool Registered
    {
        get => registered;
        set
        {
            registered = value;
            PropertyChange();
        }
    }
}

/// <summary>
/// Same null-initialized list wrapper, holding Twilio entries.
/// </summary>
[XmlRoot(ElementName = "TwilioDomains")]
public class TwilioDomains : BaseEditModel
{
    [XmlElement(ElementName = "Twilio")]
    public System.Collections.ObjectModel.ObservableCollection<Twilio> Twilio
    {
        get => twilio;
        set
        {
            if (twilio != null)
                twilio.CollectionChanged -= Property_CollectionChanged;
            twilio = value ?? new System.Collections.ObjectModel.ObservableCollection<Twilio>();
            twilio.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(twilio);
            MarkChanged();
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<Twilio> twilio;
}

/// <summary>
/// Groups the eight per-service domain sections. Every field starts null, and the setters pass
/// values to SetValue without substituting a default. A section absent from the XML therefore stays
/// null, and callers need to check before using it.
/// </summary>
[XmlRoot(ElementName = "Domains")]
public class Domains : BaseEditModel
{
    [XmlElement(ElementName = "ESERepositoryDomains")]
    public ESERepositoryDomains ESERepositoryDomains
    {
        get => eseRepositoryDomains;
        set => SetValue(ref eseRepositoryDomains, value);
    }

    [XmlElement(ElementName = "ESCRepositoryDomains")]
    public ESCRepositoryDomains ESCRepositoryDomains
    {
        get => escRepositoryDomains;
        set => SetValue(ref escRepositoryDomains, value);
    }

    [XmlElement(ElementName = "OleDBDomains")]
    public OleDBDomains OleDBDomains
    {
        get => oleDbDomains;
        set => SetValue(ref oleDbDomains, value);
    }

    [XmlElement(ElementName = "ExactOnlineDomains")]
    public ExactOnlineDomains ExactOnlineDomains
    {
        get => exactOnlineDomains;
        set => SetValue(ref exactOnlineDomains, value);
    }

    [XmlElement(ElementName = "ODataDomains")]
    public ODataDomains ODataDomains
    {
        get => oDataDomains;
        set => SetValue(ref oDataDomains, value);
    }

    [XmlElement(ElementName = "PanoramioDomains")]
    public PanoramioDomains PanoramioDomains
    {
        get => panoramioDomains;
        set => SetValue(ref panoramioDomains, value);
    }

    [XmlElement(ElementName = "ESEDomains")]
    public ESEDomains ESEDomains
    {
        get => eseDomains;
        set => SetValue(ref eseDomains, value);
    }

    [XmlElement(ElementName = "TwilioDomains")]
    public TwilioDomains TwilioDomains
    {
        get => twilioDomains;
        set => SetValue(ref twilioDomains, value);
    }
    
    private ESERepositoryDomains eseRepositoryDomains;
    private ESCRepositoryDomains escRepositoryDomains;
    private OleDBDomains oleDbDomains;
    private ExactOnlineDomains exactOnlineDomains;
    private ODataDomains oDataDomains;
    private PanoramioDomains panoramioDomains;
    private ESEDomains eseDomains;
    private TwilioDomains twilioDomains;
}

/// <summary>
/// One territory: a name paired with a web service address.
/// </summary>
[XmlRoot(ElementName = "Territory")]
public class Territory : BaseEditModel
{
    private string name;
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

    private string webserviceAddress;
    [XmlAttribute(AttributeName = "webserviceAddress")]
    public string WebserviceAddress
    {
        get => webserviceAddress;
        set
        {
            webserviceAddress = value;
            PropertyChange();
        }
    }
}

/// <summary>
/// Same list-wrapper pattern for territories; the list stays null until first assigned.
/// </summary>
[XmlRoot(ElementName = "Territories")]
public class Territories : BaseEditModel
{
    [XmlElement(ElementName = "Territory")]
    public System.Collections.ObjectModel.ObservableCollection<Territory> Territory
    {
        get => territory;
        set
        {
            if (territory != null)
                territory.CollectionChanged -= Property_CollectionChanged;
            territory = value ?? new System.Collections.ObjectModel.ObservableCollection<Territory>();
            territory.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(territory);
            MarkChanged();
        }
    }

    private System.Collections.ObjectModel.ObservableCollection<Territory> territory;
}

/// <summary>
/// Root of the solution document. XML attributes carry the name, ID, version, theme, UI, active
/// flag and logo, while child elements carry the nested sections.
/// </summary>
[XmlRoot(ElementName = "Solution")]
public class SASolutionEditModel : BaseEditModel
{
    [XmlElement("Authorizations")] 
    public SolutionAuthorizations Authorizations
    {
        get => authorizations;
        set => SetValue(ref authorizations, value);
    }

    [XmlElement(ElementName = "SilverBusinessControllerConfigurationFile")]
    public string SilverBusinessControllerConfigurationFile
    {
        get => silverBusinessControllerConfigurationFile;
        set
        {
            silverBusinessControllerConfigurationFile = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Starts as a string rather than null, so the getter returns a non-null value when the XML has
    /// no such element. SilverTranslationsDatabase below is set up the same way.
    /// </summary>
    private string silverTranslationsIdentifier = "";
    [XmlElement(ElementName = "SilverTranslationsIdentifier")]
    public string SilverTranslationsIdentifier
    {
        get => silverTranslationsIdentifier;
        set
        {
            silverTranslationsIdentifier = value;
            PropertyChange();
        }
    }

    private string silverTranslationsDatabase = "";
    [XmlElement(ElementName = "SilverTranslationsDatabase")]
    public string SilverTranslationsDatabase
    {
        get => silverTranslationsDatabase;
        set
        {
            silverTranslationsDatabase = value;
            PropertyChange();
        }
    }

    [XmlElement(ElementName = "SilverUserManagement")]
    public SilverUserManagement SilverUserManagement
    {
        get => silverUserManagement;
        set => SetValue(ref silverUserManagement, value);
    }

    [XmlElement(ElementName = "SolutionVariables")]
    public SolutionVariables SolutionVariables
    {
        get => solutionVariables;
        set => SetValue(ref solutionVariables, value);
    }

    /// <summary>
    /// Reuses the SolutionVariables type, kept in a separate field and written under its own
    /// element name.
    /// </summary>
    [XmlElement(ElementName = "SolutionSecrets")]
    public SolutionVariables SolutionSecrets
    {
        get => solutionSecrets;
        set => SetValue(ref solutionSecrets, value);
    }

    [XmlElement(ElementName = "UpdateSettings")]
    public UpdateSettings UpdateSettings
    {
        get => updateSettings;
        set => SetValue(ref updateSettings, value);
    }

    [XmlElement(ElementName = "Domains")]
    public Domains Domains
    {
        get => domains;
        set => SetValue(ref domains, value);
    }
    
    [XmlElement(ElementName = "Territories")]
    public Territories Territories
    {
        get => territories;
        set => SetValue(ref territories, value);
    }

    [XmlElement(ElementName = "SolutionDirectoryManagement")]
    public SolutionDirectoryManagement SolutionDirectoryManagement
    {
        get => solutionDirectoryManagement;
        set => SetValue(ref solutionDirectoryManagement, value);
    }

    private string name;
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

    private string solutionId;
    [XmlAttribute(AttributeName = "solutionID")]
    public string SolutionID
    {
        get => solutionId;
        set
        {
            solutionId = value;
            PropertyChange();
        }
    }

    private string version;
    [XmlAttribute(AttributeName = "version")]
    public string Version
    {
        get => version;
        set
        {
            version = value;
            PropertyChange();
        }
    }

    private string silverTheme;
    [XmlAttribute(AttributeName = "silverTheme")]
    public string SilverTheme
    {
        get => silverTheme;
        set
        {
            silverTheme = value;
            PropertyChange();
        }
    }

    private string ui;
    [XmlAttribute(AttributeName = "ui")]
    public string Ui
    {
        get => ui;
        set
        {
            ui = value;
            PropertyChange();
        }
    }

    private bool active;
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

    private string portalLogo;
    [XmlAttribute(AttributeName = "portalLogo")]
    public string PortalLogo
    {
        get => portalLogo;
        set
        {
            portalLogo = value;
            PropertyChange();
        }
    }  
    
    /// <summary>
    /// None of these fields is initialized, so each section is null until it is assigned or read
    /// from XML.
    /// </summary>
    private string silverBusinessControllerConfigurationFile;
    private SilverUserManagement silverUserManagement;
    private UpdateSettings updateSettings;
    private Domains domains;
    private Territories territories;
    private SolutionDirectoryManagement solutionDirectoryManagement;
    private SolutionVariables solutionVariables;
    private SolutionVariables solutionSecrets;
    private SolutionAuthorizations authorizations;

}


/// <summary>
/// The constructor assigns through the Directories property rather than the field. As a result, the
/// handler subscription, tracker attachment and MarkChanged all run for the initial empty list.
/// </summary>
[XmlRoot(ElementName = "SolutionDirectoryManagement")]
public class SolutionDirectoryManagement : BaseEditModel
{
    [XmlElement(ElementName = "SolutionDirectory")]
    public System.Collections.ObjectModel.ObservableCollection<SolutionDirectory> Directories
    {
        get => directories;
        set
        {
            if (directories != null)
                directories.CollectionChanged -= Property_CollectionChanged;
            directories = value ?? new System.Collections.ObjectModel.ObservableCollection<SolutionDirectory>();
            directories.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(directories);
            MarkChanged();
        }
    }

    public SolutionDirectoryManagement()
    {
        Directories = new System.Collections.ObjectModel.ObservableCollection<SolutionDirectory>();
    }

    /// <summary>
    /// Resolves a path whose first backslash-separated segment names a configured directory. For
    /// example, with a directory "Docs" at C:\Data, the input "Docs\in\a.txt" gives
    /// "C:\Data\in\a.txt". The name match is exact and case-sensitive, and the first matching
    /// directory wins.
    /// </summary>
    public string GetAbsolutePath(string directoryManagementPath)
    {
        try
        {
            var pathParts = directoryManagementPath.Split("\\");
            // Split yields at least one element even for an empty string, so this branch runs for
            // every non-null input.
            if (pathParts.Length > 0)
            {
                // If no directory matches, FirstOrDefault gives null and reading Path throws,
                // which the catch below absorbs. If the match has a null Path, string.Join treats
                // that part as empty, so the result begins with a backslash.
                pathParts[0] = Directories.FirstOrDefault(x => x.DirectoryName == pathParts.FirstOrDefault()).Path;
                return string.Join("\\", pathParts);
            }
        }
        catch(Exception)
        {
        }

        // Returned for a null argument, an unmatched first segment, or any other exception raised
        // inside the try block.
        return "";
    }
    
    /// <summary>
    /// The constructor always sets this, so unlike the domain lists it is not null on a new
    /// instance.
    /// </summary>
    private System.Collections.ObjectModel.ObservableCollection<SolutionDirectory> directories;

}

/// <summary>
/// The properties are plain auto-properties, so setting DirectoryName or Path calls no
/// PropertyChange.
/// </summary>
[XmlRoot(ElementName = "SolutionDirectory")]
public class SolutionDirectory : BaseComponentEditModel
{
    [XmlAttribute(AttributeName = "DirectoryName")]
    public string DirectoryName {get; set;}
    [XmlAttribute(AttributeName = "Path")]
    public string Path {get; set;}
}



/// <summary>
/// Does not derive from BaseEditModel, so it takes part in no change tracking. XmlText makes the
/// connection string the element's text content.
/// </summary>
[XmlRoot(ElementName = "UserDatabaseConnectionString")]
public class UserDatabaseConnectionString
{
    [XmlText]
    public string Text {get; set;}
    /// <summary>
    /// Keeps "MSSQLSERVER" when the type attribute is missing, because XmlSerializer only sets
    /// attributes it finds.
    /// </summary>
    [XmlAttribute(AttributeName = "type")]
    public string Type {get; set;} = "MSSQLSERVER";
}
