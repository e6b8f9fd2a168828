/*
 * XML model of a Who element under a Room, made of a Controllers child and a show attribute kept
 * as text rather than bool. Each setter assigns the field and then calls PropertyChange from
 * BaseEditModel.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Who")]
    public class Who : BaseEditModel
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
