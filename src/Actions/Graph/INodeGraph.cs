/*
 * Contract for a node placed in an action graph: an id, a name, a position, a glow flag, and
 * parent and child links, plus methods to position children and search the chain. The
 * Newtonsoft.Json JsonIgnore attributes keep Parent, ChildGraph and the two drawing flags out of
 * serialized output.
 */
using Newtonsoft.Json;

namespace Silver.Models.Actions.Graph;

public interface INodeGraph
{
    string Id { get; set; }
    [JsonIgnore] INodeGraph? Parent { get; set; }
    bool IsGlowing { get; set; }
    string Name { get; set; }
    GraphPosition Position { get; set; }
    [JsonIgnore] INodeGraph? ChildGraph { get; }
    [JsonIgnore] bool MarkAsDelete { get; set; }
    [JsonIgnore] bool NeedsLineDrawing { get; set; }
    void CorrectChildPosition(ref List<INodeGraph> correctedChildNodes);
    IEnumerable<T> GetChildrenOfType<T>();
    bool IsChildInChain(INodeGraph childNode);
    void SetChildPosition(int top, int left);
}
