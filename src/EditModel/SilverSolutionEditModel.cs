/*
 * Maps the root of a solution configuration: a SolutionSettings child, section elements held as
 * strings, and a version attribute. The sections start as empty strings rather than null, so
 * XmlSerializer writes each element even when it has no content, whereas a null section would be
 * left out.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "SilverConfiguration")]
    public class SilverSolutionEditModel
    {
        [XmlElement(ElementName = "SolutionSettings")] public SolutionSettings SolutionSettings { get; set; } = new();

        [XmlElement(ElementName = "BusinessControllers")] public string BusinessControllers { get; set; } = "";

        [XmlElement(ElementName = "SilverBusinessEntities")] public string SilverBusinessEntities { get; set; } = "";

        [XmlElement(ElementName = "BusinessEntityLists")] public string BusinessEntityLists { get; set; } = "";

        [XmlElement(ElementName = "BusinessEntities")] public string BusinessEntities { get; set; } = "";

        [XmlElement(ElementName = "BusinessObjects")] public string BusinessObjects { get; set; } = "";

        [XmlElement(ElementName = "BaseEntities")] public string BaseEntities { get; set; } = "";

        [XmlElement(ElementName = "LookUps")] public string LookUps { get; set; } = "";

        [XmlElement(ElementName = "CopyActions")] public string CopyActions { get; set; } = "";

        [XmlElement(ElementName = "BasementCalls")] public string BasementCalls { get; set; } = "";
        [XmlAttribute(AttributeName = "version")] public string Version { get; set; } = "1.0";
    }
}
