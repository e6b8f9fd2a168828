/*
 * Wraps a list of SASolutionEditModel items, serialized as repeated Solution elements under a
 * Solutions root.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;
using Silver.Models.EditModel.Solution;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName="Solutions")]

public class SASolutions {
    [XmlElement(ElementName="Solution")]
    public List<SASolutionEditModel> Solution { get; set; }

}
