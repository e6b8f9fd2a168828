/*
 * Defines a step that loads one file, a chosen list of files, or a directory, and describes the
 * variables it exposes. LoadingFileType drives both the variables from GetLocalVariables and the
 * rules in Validate. VariableNameIsInUse finds a variable name inside the Path text and each Files
 * entry, rewrites those texts in place when a new name is given, and then appends the base class's
 * matches. The constructor guarantees Path and Files exist, which the other methods rely on.
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class LoadFileAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
    {
        /// <summary>
        /// Path and Files are dereferenced without null checks in VariableNameIsInUse and Validate,
        /// so they must be created here.
        /// </summary>
        public LoadFileAction()
        {
            Path = new SilverParameter();
            Files = new SilverParameters();
        }
        [Newtonsoft.Json.JsonIgnore]
        public override string DisplayName { get; set; } = "LoadFile";
        /// <summary>
        /// Not read by any code in this class.
        /// </summary>
        public string DirectoryFileFilter { get; set; }
        public LoadingFileTypes LoadingFileType { get; set; }
        private SilverParameter path;
        [UsesVariableName]
        public SilverParameter Path
        {
            get { return path; }
            set { SetValue(ref path, value); }
        }
        private SilverParameters files;
        [UsesVariableName]
        public SilverParameters Files
        {
            get { return files; }
            set { SetValue(ref files, value); }
        }

        public string FileType { get; set; }
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }
        /// <summary>
        /// All three serializers skip this flag, so it is never stored and starts false on each new
        /// instance.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool ResultFoundStatus { get; set; }
        /// <summary>
        /// Path is always added. SingleFile adds FileName, Data, File and DataType. MultipleFiles
        /// and Directory add only one FileCollection. Data, File and FileCollection carry
        /// RequiresType and this action's FileType. Any other LoadingFileType adds only Path before
        /// the count variables.
        /// </summary>
        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var result = base.GetLocalVariables();
            result.Add(new ActionVariableMeta(this, "Path", "Path", "Path", ActionVariableTypes.Text));
            switch (LoadingFileType)
            {
                case LoadingFileTypes.SingleFile:
                    result.Add(new ActionVariableMeta(this, "FileName", "FileName", "FileName", ActionVariableTypes.Text));
                    result.Add(new ActionVariableMeta(this, "FileData", "Data", "Data", ActionVariableTypes.Data) { RequiresType = true, FileType = this.FileType });                    
                    result.Add(new ActionVariableMeta(this, "File", "File", "File", ActionVariableTypes.File) { RequiresType = true,FileType = this.FileType });     
                    result.Add(new ActionVariableMeta(this, "DataType", "DataType", "DataType", ActionVariableTypes.Text));
                    break;
                case LoadingFileTypes.MultipleFiles:
                case LoadingFileTypes.Directory:

                    result.Add(new ActionVariableMeta(this, "FileCollection", "FileCollection", "FileCollection", ActionVariableTypes.FileCollection) { RequiresType = true, FileType = this.FileType });
                    break;
            }

            ActionVariableMeta.AddCollectionCountVariables(this, result);
            return result;
        }

        /// <summary>
        /// Matching uses Contains and Replace on plain text, so every occurrence inside a longer
        /// text is affected. For example, renaming "Name" to "Title" turns a Path of
        /// "C:\\{FileName}" into "C:\\{FileTitle}".
        /// </summary>
        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();
            if (this.Path.Value != null)
            {
                if (this.Path.Value.Contains(variableName))
                {
                    if (newVariableName != null)
                    {
                        // The rename happens before logging, so VariableValue shows the updated
                        // text during a rename.
                        this.Path.Value = this.Path.Value.Replace(variableName, newVariableName);
                    }
                    result.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = "Path",
                        VariableValue = this.Path.Value
                    });
                }
            }
            // Each matching entry adds its own log. Entries with a null Value are skipped.
            foreach (var item in this.Files.Parameters)
            {
                if (item.Value != null)
                {
                    if (item.Value.Contains(variableName))
                    {
                        if (newVariableName != null)
                        {
                            item.Value = item.Value.Replace(variableName, newVariableName);
                        }
                        result.Add(new VariableInUseLog()
                        {
                            Action = this,
                            PropertyName = "Files",
                            VariableValue = item.Value
                        });
                    }
                }
            }
            var resultBase = base.VariableNameIsInUse(variableName,newVariableName);
            result.AddRange(resultBase);
            return result;
        }
        /// <summary>
        /// Messages are created without an ActionId. Only the Path parameter is checked for
        /// SingleFile and Directory.
        /// </summary>
        public override Core.SilverActionResult Validate()
        {
            var results = base.Validate();
            switch (this.LoadingFileType)
            {
                case LoadingFileTypes.SingleFile:
                case LoadingFileTypes.Directory:
                    if (string.IsNullOrEmpty(Path.Value))
                    {
                        results.Errors.Add(new Core.Error("Path for loading file is empty"));
                    }
                    break;
                case LoadingFileTypes.MultipleFiles:
                    // For example, an empty list gives only the "no file selected" error. The list
                    // ["", "a.txt"] gives just the empty-path warning, and ["", ""] gives both the
                    // "atleast one" error and that warning.
                    if (Files.Parameters.Count == 0)
                    {
                        results.Errors.Add(new Core.Error("There is no file selected to load"));
                    }
                    else if (!Files.Parameters.Any(x => !string.IsNullOrEmpty(x.Value)))
                    {
                        results.Errors.Add(new Core.Error("atleast one file should be selected in MultipleFiles mode"));
                    }
                    if(Files.Parameters.Count > 0 && Files.Parameters.Any(x => string.IsNullOrEmpty(x.Value)))
                    {
                        results.Errors.Add(new Core.Warning("There is empty file path which will be ignored during the runtime!"));
                    }
                    break;               
            }
            return results;
        }
    }
}
