/*
 * Serializes as a UserClaim XML element whose PropertyName attribute reports each assignment
 * through the inherited PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller;

[XmlRoot(ElementName = "UserClaim")]
public class UserClaim : BaseEditModel
{
    private string propertyName;
    [XmlAttribute(AttributeName = "PropertyName")]
    public string PropertyName
    {
        get => propertyName;
        set
        {
            propertyName = value;
            // Runs after storing, so PropertyChange sees the new value.
            PropertyChange();
        }
    }
}
