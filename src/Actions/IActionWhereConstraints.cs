/*
 * Holds one constraint edit model plus ShouldSerializeWhereConstraints, the ShouldSerialize-name
 * pattern that serializers such as Newtonsoft.Json check before writing the property.
 */
using Silver.Models.EditModel.CopyAction;

namespace Silver.Models.Actions;

public interface IActionWhereConstraints
{
    ConstraintsEditModel WhereConstraints { get; set; }

    bool ShouldSerializeWhereConstraints();
}
