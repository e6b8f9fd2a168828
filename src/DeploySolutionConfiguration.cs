/*
 * Extends SolutionConfigurations with one optional SilverDependencyEditModel held in Dependencies.
 */
using Silver.Models.EditModel;

namespace Silver.Models;

public class DeploySolutionConfiguration : SolutionConfigurations
{
    public SilverDependencyEditModel? Dependencies { get; set; }
}
