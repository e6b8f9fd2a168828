/*
 * XML model of a What element under a Room: a Controllers child listing BController entries plus a
 * show attribute kept as text. Setters store the value and then call PropertyChange; Who and
 * BActions have the same shape.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "What")]
    public class What : BaseEditModel
    {
        private Controllers controllers;
        private string show;

        [XmlElement(ElementName = "Controllers")]
        public Controllers Controllers
        {
            get { return controllers; }
            set
            {
                controllers = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "show")]
        public string Show
        {
            get { return show; }
            set
            {
                show = value;
                PropertyChange();
            }
        }
    }
}
