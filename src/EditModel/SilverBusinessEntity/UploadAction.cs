/*
 * XML edit model for an upload action holding one ExactOnline child element, the type from this
 * namespace, set through SetValue.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    [XmlRoot(ElementName = "UploadAction")]
    public class UploadAction : BaseEditModel
    {
        ExactOnline exactOnline;

        [XmlElement(ElementName = "ExactOnline")]
        public ExactOnline ExactOnline
        {
            get => exactOnline;
            set => SetValue(ref exactOnline, value);
        }
    }
}
