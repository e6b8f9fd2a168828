/*
 * Gathers the inputs for creating a new solution: names, logo, URLs, formats, access-controller
 * and user ids, an optional SMTP block, a package and user management. The defaults give one OleDB
 * source "default" of type MSSQLSERVER, system tables Users, Roles and UserRoles mapped to the
 * same names, a new SolutionID, and a first user named SuperUser MainAdmin. In this class only
 * SolutionName carries Required, while SmtpInputModel marks all four of its members Required.
 */
using Silver.Models.EditModel.Solution;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Silver.Models.NewSolutionInputModels
{
    public class NewSolutionInputModel
    {

        public byte[]? LogoData { get; set; }
        public string LogoName { get; set; }
        public string PartnerId { get; set; }
        public string TemplateName { get; set; }

        //Determines if a url address or https address is needed for the solution to run.
        public string RequiredDomainInfo { get; set; }
        public bool Active { get; set; }

        public string BaseURL { get; set; }
        public string DefaultLanguageCode { get; set; }
        public string UserControllerID { get; set; } // ID of UserController from Models/UserManagement/UserController.cs
        public string RootDestination { get; set; }
        /// <summary>
        /// Computed on every read. For example, RootDestination "C:\Sol" gives "C:\Sol\Xml".
        /// RootDestination has no default, and Path.Combine throws ArgumentNullException on null,
        /// so set it before reading this.
        /// </summary>
        public string XmlPath { get => Path.Combine(RootDestination, "Xml"); }
        public SmtpInputModel? SmtpInputModel { get; set; }
        public string SourceSolutionID { get; set; }
        public Guid InternalAccessControllerID { get; set; }

        public Guid ExternalAccessControllerID { get; set; }

        public Guid ConsumerAccessControllerID { get; set; }

        public Guid IntialUserId { get; set; }

        public Guid ConsumerUserId { get; set; }
        public string DateFormat { get; set; }
        public string SolutionDateTimeFormat { get; set; }
        public string SolutionTimeFormat { get; set; }
        public string SolutionFileName { get; set; }
        public SilverPackage? SelectedPackage { get; set; } //Will be added to new solution
        public SilverUserManagement? SolutionUserManagement { get; set; }
        public NewSolutionInputModel()
        {
        }
        /// <summary>
        /// A new Domains graph is built for each instance, so changes to one model's OleDB list do
        /// not reach another.
        /// </summary>
        public Domains Domains { get; set; } = new Domains()
        {
            OleDBDomains = new OleDBDomains()
            {
                OleDB = new ObservableCollection<OleDB>()
                {
                    new OleDB()
                    {
                        Identifier = "default",
                        Type = "MSSQLSERVER",
                        EssenceTerritory = ""
                    }
                }
            }
        };
        /// <summary>
        /// Required rejects empty strings by default, so this "" default fails validation until a
        /// name is supplied.
        /// </summary>
        [Required]
        public string SolutionName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string ConfirmPassword { get; set; } = "";
        /// <summary>
        /// Each instance gets its own Guid unless the caller overwrites it.
        /// </summary>
        public Guid SolutionID { get; set; } = Guid.NewGuid();
        public string Realm { get; set; } = "";
        /// <summary>
        /// The default is the text "SuperUser", the same as FirstName.
        /// </summary>
        public string Email { get; set; } = "SuperUser";
        public string DefaultAccessControllerType { get; set; } = "I";
        public string Theme { get; set; } = "SilverSolutions"; // This is to override SilverObject.cs default value of solution://Themes
        public bool UserDefaultSilverUsermanagement { get; set; } = true; // This is to override SilverObject.cs default value of false        
        public Dictionary<string, string> SystemTables { get; set; } = new Dictionary<string, string>()
        {
            { "Users", "Users" },
            { "Roles", "Roles" },
            { "UserRoles", "UserRoles" }
        };
        public string FirstName { get; set; } = "SuperUser";
        public string LastName { get; set; } = "MainAdmin";
    }

    /// <summary>
    /// Connection details for outgoing mail.
    /// </summary>
    public class SmtpInputModel
    {
        [Required]
        public string UserName { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string ServerAddress { get; set; }
        /// <summary>
        /// An int always has a value, so Required passes for any port, including 0.
        /// </summary>
        [Required]
        public int SmtpPort { get; set; }
    }
}
