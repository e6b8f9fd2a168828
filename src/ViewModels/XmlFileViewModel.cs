/*
 * Pairs an XML file name with its XML content as a string.
 */
namespace Silver.Models.ViewModels;

public class XmlFileViewModel
{
    public string FileName { get; set; }
    public string Xml { get; set; }
}
