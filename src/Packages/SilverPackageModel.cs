/*
 * Bundles the contents of a package into one container. It holds a name, four version numbers,
 * typed lists of entity, object, controller, lookup, action, menu, template, layout, styling,
 * variable, secret and directory models, and two script strings. Every member is an auto-property
 * and the constructor is empty, so each list stays null until a caller assigns it.
 */
using Silver.Models.EditModel;
using Silver.Models.EditModel.Controller;
using Silver.Models.EditModel.Lookup;
using Silver.Models.EditModel.Solution;
using Silver.Models.EditModel.SilverBusinessEntity;
using Silver.Models.Dashboard.Grid;
using Silver.Models.EditModel.BusinessEnitytList;
using Silver.Models.SilverMenus;

namespace Silver.Models.Packages
{
    public class SilverPackageModel : BaseEditModel
    {
        public string SilverPackageName { get; set; }
        /// <summary>
        /// Nothing here ties Version to the major, minor and revision numbers; each is set on its
        /// own.
        /// </summary>
        public int Version { get; set; }
        public int VersionMajor { get; set; }
        public int VersionMinor { get; set; }
        public int VersionRevision { get; set; }
        /// <summary>
        /// BaseEntities and BusinessEntities share the element type, so only the property used
        /// tells them apart.
        /// </summary>
        public List<BaseEntityEditModel> BaseEntities { get; set; }
        public List<BusinessObjectEditModel> BusinessObjects { get; set; }
        public List<BaseEntityEditModel> BusinessEntities { get; set; }
        public List<BusinessEntityListEditModel> BusinessEntityLists { get; set; }
        public List<SilverBusinessEntityEditModel> SilverBusinessEntities { get; set; }
        
        public List<BusinessControllerEditModel> BusinessControllers { get; set; }

        public List<LookUpEditModel> Lookups { get; set; }
        public List<Silver.Models.Actions.IAction> Actions { get; set; }
        public List<SilverDynamicMenus> DynamicMenus { get; set; }
        public List<Silver.Models.Template.BeCard> Templates { get; set; }
        /// <summary>
        /// Dashboards and BusinessEntityLayouts hold the same GridLayoutModel type in separate
        /// lists.
        /// </summary>
        public List<Silver.Models.Dashboard.Grid.GridLayoutModel> Dashboards { get; set; }
        public List<Silver.Models.Dashboard.Grid.GridLayoutModel> BusinessEntityLayouts { get; set; }
        public List<CustomStylingModel> CustomStyling { get; set; }
        public List<SolutionVariable> SolutionVariables { get; set; }
        /// <summary>
        /// Secrets use the same SolutionVariable type as plain variables and are told apart only by
        /// the list they are in.
        /// </summary>
        public List<SolutionVariable> SolutionSecrets { get; set; }
        public List<SolutionDirectory> Directories { get; set; }

        public string PreScript { get; set; }
        public string PostScript { get; set; }

        /// <summary>
        /// Assigning any property raises no property change, since these setters never call
        /// PropertyChange.
        /// </summary>
        public SilverPackageModel()
        {
        }
    }
}
