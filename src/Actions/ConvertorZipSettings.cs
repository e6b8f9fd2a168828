/*
 * Archive options for ConvertorAction. Files starts as a new parameter set and is assigned through
 * SetValue, and ArchiveType defaults to "Zip".
 */
using Silver.Core;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;

namespace Silver.Models.Actions
{
    public class ConvertorZipSettings : BaseEditModel
    {
        private SilverParameters files;

        public ConvertorZipSettings()
        {
            Files = new SilverParameters();
        }

        [UsesVariableName, UsesVariableId] public SilverParameters Files { get => files; set => SetValue(ref files, value); }
        public string ArchiveType { get; set; } = "Zip";

    }
}
