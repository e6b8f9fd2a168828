using Newtonsoft.Json;
using Silver.Models.Enums;
using Silver.Models.SilverModels;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    /// <summary>
    /// Describes one variable that an action produces or consumes, as shown in the designer and
    /// saved to XML.
    /// </summary>
    public class ActionVariableMeta
    {
        private bool mainValue;

        /// <summary>
        /// System variables cannot change their name
        /// </summary>
        [XmlIgnore]
        public bool CanEditName { get; set; } = true;

        /// <summary>
        /// Is the variable a required input
        /// </summary>
        [DefaultValue(true)]
        public bool IsRequired { get; set; } = true;

        /// <summary>
        /// The Type of the variable
        /// </summary>
        [XmlIgnore]
        public ActionVariableTypes? Type { get; set; } = ActionVariableTypes.Text;

        /// <summary>
        /// Every instance gets a new GUID, so deserialization overwrites it only when a value is
        /// present.
        /// </summary>
        [XmlIgnore]
        public string ParameterId { get; set; } = Guid.NewGuid().ToString();

        public ActionVariableMeta()
        {
        }

        /// <summary>
        /// ID combines a new GUID and the source action id, for example "guid|actionId"; new
        /// variables start with Local access.
        /// </summary>
        public ActionVariableMeta(IAction action)
        {
            this.SourceActionId = action.ActionId;
            ID = Guid.NewGuid().ToString() + "|" + SourceActionId;
            SourceAction = action.DisplayName + ":" + action.Name;
            AccessType = ActionVariableAccessType.Local;
        }

        public ActionVariableMeta(IAction action, string name, string variable, string localName, ActionVariableTypes type = ActionVariableTypes.Text)
            : this(action)
        {
            Name = name;
            Variable = variable;
            Type = type;
            LocalName = localName;
        }

        [XmlIgnore] public string ID { get; set; }

        /// <summary>
        /// Edit mode used to display UI required for editing the variable. This is used when expanding or collapsing a variable
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool EditMode { get; set; }

        public SilverParameter DefaultValue { get; set; }

        /// <summary>
        /// Newtonsoft's XmlSerializer convention: DefaultValue is written to XML only when it holds
        /// a value.
        /// </summary>
        [JsonIgnore]
        public bool DefaultValueSpecified => DefaultValue?.Value != null;

        /// <summary>
        /// Parse mode used to show the parse settings in the UI
        /// </summary>
        [XmlIgnore]
        public bool ParseMode { get; set; }

        [XmlAttribute] public string Name { get; set; }

        [XmlAttribute] public string Description { get; set; }

        /// <summary>
        /// The name of the variable
        /// </summary>
        public string LocalName { get; set; }

        /// <summary>
        /// The display name of the action
        /// </summary>
        [XmlAttribute] public string SourceAction { get; set; }

        /// <summary>
        /// Type is saved through this string; an empty or missing attribute gives a null Type, and
        /// an unknown name makes Enum.Parse throw.
        /// </summary>
        [XmlAttribute("Type")]
        public string TypeString
        {
            get => Type?.ToString();
            set => Type = string.IsNullOrEmpty(value) ? null : Enum.Parse<ActionVariableTypes>(value);
        }

        /// <summary>
        /// The type of access the variable represents
        /// </summary>
        [XmlIgnore]
        public ActionVariableAccessType AccessType { get; set; }

        /// <summary>
        /// The actual value of the business entity.
        /// </summary>
        public string BusinessEntityValue { get; set; }

        [XmlAttribute] public string BusinessEntityName { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// The name of the variable
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// The value of the lookup Variable
        /// </summary>
        public string LookupName { get; set; }

        public string FileType { get; set; }

        /// <summary>
        /// A flag to indicate that a type is required, used by the UI to show/hide elements
        /// </summary>
        [XmlIgnore]
        public bool RequiresType { get; set; }

        /// <summary>
        /// The Id of the producing action
        /// </summary>
        [XmlIgnore]
        public string SourceActionId { get; set; }

        /// <summary>
        /// The local name of the variable that contains the items that are being counted
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string CountSourceLocalName { get; set; }

        /// <summary>
        /// Provide a pattern or rule in Excel Format for extracting the data
        /// </summary>
        public string ParseValue { get; set; }

        [XmlAttribute("mainValue")]
        public bool MainValue {
            get => mainValue;
            set => mainValue = value;
        }

        /// <summary>
        /// Writes the mainValue attribute only when it is true.
        /// </summary>
        public bool MainValueSpecified => mainValue;

        /// <summary>
        /// Generates the full name of a variable
        /// </summary>
        [JsonIgnore]
        public string VariableName
        {
            // Builds the token used to reference the variable, for example Local access and name
            // Total give "$$Local:Total$$"; an unhandled access type gives an empty string.
            get
            {
                switch (AccessType)
                {
                    case ActionVariableAccessType.Local:
                        return "$$" + "Local:" + Name + "$$";

                    case ActionVariableAccessType.Index:
                        return "$$" + "Index:" + Name + "$$";

                    case ActionVariableAccessType.Parameter:
                        return "$$" + "Parameter:" + Name + "$$";

                    case ActionVariableAccessType.Cascaded:
                        return "$$" + "Cascaded:" + Name + "$$";

                    default:
                        return "";
                }
            }
        }

        [XmlIgnore]
        public ParserDataTableDataRowResults ParserDataTableDataRowType { get; set; }

        [XmlIgnore]
        public ParserDataTableOperationResults ParserDataTableOperationType { get; set; }

        /// <summary>
        /// A collection of datatable columns that can be used for querying the datatable
        /// </summary>
        public List<string> DatatableColumns { get; } = new List<string>();

        public static bool IsBusinessEntityType(ActionVariableTypes type)
        {
            return type == ActionVariableTypes.BusinessEntity ||
                   type == ActionVariableTypes.BusinessEntityProperty ||
                   type == ActionVariableTypes.BusinessEntityList;
        }

        /// <summary>
        /// Only scalar text-like and number types can take a default value for method input.
        /// </summary>
        public static bool SupportsMethodInputDefault(ActionVariableTypes? type)
        {
            return type switch
            {
                ActionVariableTypes.Text or
                    ActionVariableTypes.Number or
                    ActionVariableTypes.Json or
                    ActionVariableTypes.Xml or
                    ActionVariableTypes.Html => true,
                _ => false
            };
        }

        /// <summary>
        /// True for array, file collection, data table and business entity list types; a null Type
        /// counts as not a collection.
        /// </summary>
        public bool IsVariableCollection()
        {
            switch (Type)
            {
                case ActionVariableTypes.TextArray:
                case ActionVariableTypes.NumberArray:
                case ActionVariableTypes.FileCollection:
                case ActionVariableTypes.DataTable:
                case ActionVariableTypes.JsonArray:
                case ActionVariableTypes.XmlArray:
                case ActionVariableTypes.BusinessEntityList:
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a Number variable named after each collection variable plus "Count", for example
        /// Items gives ItemsCount. It skips a count whose name already exists, so repeated calls
        /// add no duplicates.
        /// </summary>
        public static void AddCollectionCountVariables(IAction action, List<ActionVariableMeta> variables)
        {
            // ToList takes a snapshot first, because the loop adds to the same list it scans.
            foreach (var arrayVariable in variables.Where(variable => variable.IsVariableCollection()).ToList())
            {
                var countName = $"{arrayVariable.Name}Count";
                // Falls back to Name when LocalName is null.
                var countLocalName = $"{arrayVariable.LocalName ?? arrayVariable.Name}Count";
                var alreadyExists = variables.Any(variable => variable.Name == countName);
                if (alreadyExists)
                {
                    continue;
                }

                variables.Add(new ActionVariableMeta(action, countName, arrayVariable.Variable + "Count", countLocalName,
                    ActionVariableTypes.Number)
                {
                    CountSourceLocalName = arrayVariable.LocalName ?? arrayVariable.Name,
                    Source = arrayVariable.Source,
                    ParameterId = $"{arrayVariable.ParameterId}:Count",
                });
            }
        }
    }
}
