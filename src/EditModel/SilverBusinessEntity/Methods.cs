/*
 * Holds the Method entries as repeated Method elements with no inner wrapper.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Methods")]
public class Methods : BaseEditModel
{
    /// <summary>
    /// Null until the setter first runs. After that, the setter guarantees a non-null collection by
    /// turning null into an empty one.
    /// </summary>
    private ObservableCollection<Method> method;
    [XmlElement(ElementName = "Method")]
    public ObservableCollection<Method> Method
    {
        get
        {
            return method;
        }
        set
        {
            if (method != null) method.CollectionChanged -= Property_CollectionChanged;
            method = value ?? [];
            method.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(method);
            MarkChanged();

        }
    }
}
