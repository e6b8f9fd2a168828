/*
 * Describes a package by name, version and description, holding solution configurations and a
 * dependency list, with a new GUID string as the default Id.
 */
using Silver.Models.EditModel;

namespace Silver.Models;

public class SilverPackage
{
    public SolutionConfigurations SolutionConfigurations { get; set; }

    public string Id { get; set; } = Guid.NewGuid().ToString();

    public string Name { get; set; }

    public string Version { get; set; }

    public List<SilverDependencyEditModel> Dependencies { get; set; } = new();

    public string Description { get; set; }
}
