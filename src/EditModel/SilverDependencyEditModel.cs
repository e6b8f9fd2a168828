/*
 * Node in a selectable tree of dependencies, each wrapping an edit model plus pre- and
 * post-scripts. Selection state is hidden from JSON, so serialized nodes carry only the model,
 * type, name, description, scripts, leading-controller flag and children. Toggle pushes one
 * selection value down a whole subtree, and GetSelectedTree collects the topmost selected nodes.
 */
using Newtonsoft.Json;
using Silver.Models.Actions;

namespace Silver.Models.EditModel;

public class SilverDependencyEditModel
{
    [JsonIgnore]
    public bool IsSelected { get; set; }
    [JsonIgnore]
    public bool IsSuggestedForSelection { get; set; }
    [JsonIgnore]
    public List<string> UsedInControllers { get; set; }
    public bool LeadingController { get; set; } 
    [JsonIgnore]
    public bool ChildIsSelected{ get; set; }

    [JsonIgnore]
    public bool Indeterminate { get; set; }
    public string PostScript { get; set; }
    
    public BaseEditModel Model { get; set; }
    [JsonIgnore]
    public bool IsSelectedSomewhereElse { get; set; }

    [JsonIgnore]
    public string ModelReferenceId
    {
        get
        {
            if (Model != null)
            {
                // Actions are identified by ActionId instead of the base Id; with no model the
                // result is null.
                return Model is IAction action ? action.ActionId : Model.Id;    
            }

            return null;
        }
    }
    
    /// <summary>
    /// indicates that isSelected by value derived from parent
    /// </summary>
    [JsonIgnore]
    public bool IsSelectedByParent { get; set; } = false;
    public string Type { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string PreScript { get; set; } = "";
    public List<SilverDependencyEditModel> Dependencies { get; set; } = new();

    /// <summary>
    /// Works depth-first. A selected node is returned alone and its children are not walked;
    /// otherwise the children's results are joined in order. For example, an unselected root with
    /// selected child A (itself holding selected A1) and unselected child B (holding selected B1)
    /// gives [A, B1].
    /// </summary>
    public List<SilverDependencyEditModel> GetSelectedTree()
    {
        List<SilverDependencyEditModel> ret = new List<SilverDependencyEditModel>();
        if (IsSelected)
        {
            return new List<SilverDependencyEditModel>() { this };
        }
        else
        {
            foreach (SilverDependencyEditModel dependency in Dependencies)
            {
                ret.AddRange(dependency.GetSelectedTree());
            }
        }

        return ret;
    }
    
    public void Toggle(bool val)
    {
        // All three flags get the same value, and ToggleChildren recurses, so every descendant
        // ends with identical state.
        Indeterminate = val;
        IsSelected = val;
        IsSelectedByParent = val;
        ToggleChildren(val);
    }

    public void ToggleChildren(bool val)
    {
        foreach (SilverDependencyEditModel dependency in Dependencies)
        {
            dependency.Toggle(val);
        }
    }
}
