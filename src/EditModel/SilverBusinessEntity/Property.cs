/*
 * Describes one entity property by name, with flags for hiding, read-only and key segment; each
 * flag is a bool attribute that reads false when absent. The name goes through SetValue, while
 * each flag setter stores the value before calling the parameterless PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Property")]
public class Property : BaseEditModel
{
    private string name;
    private bool hideFromUi;
    private bool readOnly;
    private bool isKeySegment;

    /// <remarks/>
    [XmlAttribute(AttributeName = "name")]
    public string Name
    {
        get
        {
            return name;
        }
        set => SetValue(ref name, value);
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "hideFromUI")]
    public bool HideFromUI
    {
        get
        {
            return hideFromUi;
        }
        set
        {
            // The flag is assigned before the notification, so anything reached by PropertyChange
            // reads the new value.
            hideFromUi = value;
            PropertyChange();
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "readOnly")]
    public bool ReadOnly
    {
        get
        {
            return readOnly;
        }
        set
        {
            readOnly = value;
            PropertyChange();
        }
    }

    /// <remarks/>
    [XmlAttribute(AttributeName = "isKeySegment")]
    public bool IsKeySegment
    {
        get
        {
            return isKeySegment;
        }
        set
        {
            isKeySegment = value;
            PropertyChange();
        }
    }
}
