/*
 * Holds one custom styling entry, CSS by default, whose StylingType, ID, Name and Content setters
 * each call the inherited PropertyChange after storing the new value.
 */
using Silver.Models.EditModel;

namespace Silver.Models;

public class CustomStylingModel : BaseComponentEditModel
{    
    public CustomStylingModel()
    {
        // The inherited Id gets a fresh GUID string for each instance; it is separate from the ID
        // property declared below.
        Id = Guid.NewGuid().ToString();
    }

    private CustomStylingType stylingType = CustomStylingType.CSS;
    public CustomStylingType StylingType { get => stylingType; set { stylingType = value; PropertyChange(); } }

    private string iD;
    public string ID { get => iD; set { iD = value; PropertyChange(); } }
    private string name;
    public string Name { get => name; set { name = value; PropertyChange(); } }
    private string content;
    public string Content { get => content; set { content = value; PropertyChange(); } }
}
