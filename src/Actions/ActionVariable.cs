/*
 * A variable produced by an action, serialized to XML with its name, type and source action as
 * attributes. It can be built from an action and a value, from variable metadata under a name
 * prefix, or empty for the serializer.
 */
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class ActionVariable
    {
        public ActionVariable(IAction action, string name, object variable, ActionVariableTypes type)
        {
            Name = name;
            Variable = variable;
            this.Type = type;
            SourceAction = action.Name;
            this.SourceActionID = action.ActionId;
        }

        /// <summary>
        /// Names the variable prefix:name, so prefix Input and name Total give Input:Total.
        /// meta.Type must hold a value, or reading .Value throws InvalidOperationException.
        /// </summary>
        public ActionVariable(IAction action, ActionVariableMeta meta, string prefix)
        {
            Name = prefix + ":" + meta.Name;
            FileType = meta.FileType;
            SourceAction = meta.SourceAction;
            ID = meta.ID;
            Type = meta.Type.Value;
            SourceActionID = meta.SourceActionId;
            ParameterID = meta.ParameterId;

            LocalName = meta.LocalName;
        }

        public ActionVariable()
        {
        }

        public string ID { get; set; }

        private string name;

        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                name = value;
            }
        }

        [XmlIgnore]
        public ActionVariableTypes Type { get; set; }

        [XmlAttribute("Type")]
        public string TypeString
        {
            get => Type.ToString();
            // A null or empty attribute gives a null nullable, and .Value then throws
            // InvalidOperationException. An unknown name makes Enum.Parse throw ArgumentException,
            // and the match is case-sensitive, so the attribute must be an exact enum name.
            set => Type = (string.IsNullOrEmpty(value)
                ? (ActionVariableTypes?)null
                : Enum.Parse<ActionVariableTypes>(value)).Value;
        }

        public string BusinessEntityValue { get; set; }

        public object Variable { get; set; }

        [XmlAttribute(AttributeName = "sourceAction")]
        public string SourceAction { get; set; }

        public string FileType { get; set; }

        [XmlIgnore]
        public string SourceActionID { get; set; }

        [XmlIgnore]
        public string ParameterID { get; set; }

        public string LocalName { get; set; }

    }
}
