/*
 * Holds CSS-style placement strings. ShouldSerialize reports true when any value differs from its
 * default, with Position compared case-insensitively and Top and Left compared exactly.
 */
namespace Silver.Models.Actions.Graph;

using System;
using System.ComponentModel;

public class GraphPosition
{
    [DefaultValue("0px")]
    public string Top { get; set; } = "0px";

    [DefaultValue("0px")]
    public string Left { get; set; } = "0px";
    
    [DefaultValue("relative")]
    public string Position { get; set; } = "relative";

    public bool ShouldSerialize() => Top != "0px" || Left != "0px" || !string.Equals(Position, "relative", StringComparison.OrdinalIgnoreCase);
}
