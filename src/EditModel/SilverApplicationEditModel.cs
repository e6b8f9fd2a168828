/*
 * Maps the application configuration's root XML element. Scalar settings become attributes.
 * Connection string, user management, domains and solutions become child elements, and each is
 * created empty with the object, so none is null after construction. Initial values on the other
 * attributes act as defaults, because XmlSerializer leaves members that are absent from the input
 * at their initial values.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using Silver.Models.EditModel.Solution;

namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "SilverApplication")]
    public class SilverApplicationEditModel
    {
        [XmlAttribute(AttributeName = "enforceHTTPS")]
        public bool EnforceHTTPS { get; set; }

        [XmlAttribute(AttributeName = "maintenanceMode")]
        public string MaintenanceMode { get; set; }
        
        [XmlAttribute(AttributeName = "maintenanceMessage")]
        public string MaintenanceMessage { get; set; }


        [XmlAttribute(AttributeName = "language")]
        public string Language { get; set; }

        [XmlAttribute(AttributeName = "instanceKey")]
        public string InstanceKey { get; set; }

        [XmlAttribute(AttributeName = "accessCode")]
        public string AccessCode { get; set; }

        [XmlAttribute(AttributeName = "localTempDirectory")]
        public string LocalTempDirectory { get; set; }
        
        [XmlAttribute(AttributeName = "sharedTempDirectory")]
        public string SharedTempDirectory { get; set; }
        
        /// <summary>
        /// Follows the XmlSerializer convention in which a bool named after a member plus Specified
        /// decides whether that member is written. It mirrors the flag, so the attribute appears
        /// only when it is true. JsonIgnore keeps this helper out of JSON output.
        /// </summary>
        [JsonIgnore] 
        public bool UseDynamicWebserviceURLSpecified { get => UseDynamicWebserviceURL; }
        
        [XmlAttribute(AttributeName = "customLoginPage")]
        public string CustomLoginPage { get; set; }
        
        /// <summary>
        /// Receives any text content of the root element and is written back as that element's
        /// text.
        /// </summary>
        [XmlText] public string Text { get; set; }
        
        [XmlElement(ElementName = "UserDatabaseConnectionString")] public UserDatabaseConnectionString UserDatabaseConnectionString { get; set; } = new();

        [XmlElement(ElementName = "SilverUserManagement")] public SilverUserManagement SilverUserManagement { get; set; } = new();
        
        [XmlElement(ElementName = "Domains")] public Domains Domains { get; set; } = new();
        
        [XmlElement(ElementName = "Solutions")] public SASolutions Solutions { get; set; } = new();
        
        [XmlAttribute(AttributeName = "version")] public string Version { get; set; } = "1.1";

        [XmlAttribute(AttributeName = "webserviceURL")]  public string WebserviceURL { get; set; } = "https://users.configservice.example/201850";

        [XmlAttribute(AttributeName = "webserviceHost")]  public string WebserviceHost { get; set; } = "users.configservice.example";

        [XmlAttribute(AttributeName = "instanceID")] public string InstanceID { get; set; } = "YOUR_INSTANCE_ID";

        [XmlAttribute(AttributeName = "instanceNumber")] public string InstanceNumber { get; set; } = "1";

        /// <summary>
        /// The false default is not written to XML, because UseDynamicWebserviceURLSpecified
        /// reports false then.
        /// </summary>
        [XmlAttribute(AttributeName = "useDynamicWebserviceURL")] public bool UseDynamicWebserviceURL { get; set; } = false;

        [XmlAttribute(AttributeName = "showAllSolutions")] public bool ShowAllSolutions { get; set; } = true;
    }
    
}
