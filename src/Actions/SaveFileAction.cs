/*
 * Describes saving file data to a path under a file name, with overwrite and auto-increment
 * options that cannot both be on. The two flag setters clear each other. The name check and the
 * local variables cover Path, FileName and FileData.
 */
using Newtonsoft.Json;
using Silver.Models.SilverModels;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class SaveFileAction : BaseAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "SaveFile";

        [UsesVariableName]
        public SilverParameter Path { get; set; }

        [UsesVariableName]
        public SilverParameter FileName { get; set; }
        [UsesVariableName]
        public SilverParameter FileData { get; set; }

        /// <summary>
        /// Backing field written directly by the CanIncrementIfExist setter, so that setter does
        /// not go back through CanOverwrite.
        /// </summary>
        private bool canOverwrite;

        public bool CanOverwrite
        {
            get
            {
                return canOverwrite;
            }
            set
            {
                // Turning overwrite on clears increment, and turning increment on clears
                // overwrite, so on load the flag set last wins.
                canOverwrite = value;

                if (canOverwrite == true)
                {
                    this.CanIncrementIfExist = false;
                }
            }
        }

        private bool canIncrementIfExist = false;

        /// <summary>
        /// Setting true clears the overwrite field; setting false leaves overwrite as it was.
        /// Example: CanOverwrite true, then CanIncrementIfExist false, keeps overwrite on.
        /// </summary>
        public bool CanIncrementIfExist { get => canIncrementIfExist; set { canIncrementIfExist = value; if (value) canOverwrite = false; } }

        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var localVariables = base.GetLocalVariables();

            localVariables.Add(new ActionVariableMeta(this, "Path", "Path", "Path"));
            localVariables.Add(new ActionVariableMeta(this, "FileName", "FileName", "FileName"));

            // Data and File locals are flagged RequiresType, unlike the untyped Path and FileName.
            localVariables.Add(new ActionVariableMeta(this, "FileData", "Data", "FileData", type: ActionVariableTypes.Data) { RequiresType = true });
            localVariables.Add(new ActionVariableMeta(this, "File", "File", "File", type: ActionVariableTypes.File) { RequiresType = true });

            return localVariables;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var varUsed = new List<VariableInUseLog>();

            CheckVariableInUs(Path, variableName, "Path", ref varUsed, newVariableName);
            CheckVariableInUs(FileName, variableName, "FileName", ref varUsed, newVariableName);
            CheckVariableInUs(FileData, variableName, "FileData", ref varUsed, newVariableName);

            var fromBase = base.VariableNameIsInUse(variableName, newVariableName);

            varUsed.AddRange(fromBase);

            return varUsed;
        }
    }
}
