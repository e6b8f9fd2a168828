/*
 * Pairs a path string with a list of XML file view models.
 */
namespace Silver.Models.ViewModels;

public class ApplicationXmlViewModel
{
    public string Path { get; set; }
    public List<XmlFileViewModel> XmlFiles { get; set; }
}
