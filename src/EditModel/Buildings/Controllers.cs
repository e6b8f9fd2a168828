/*
 * XML wrapper for a Controllers element whose repeated Controller children deserialize into one
 * list. Replacing the list calls PropertyChange, but adding items to the existing list does not.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{

    [XmlRoot(ElementName = "Controllers")]
    public class Controllers : BaseEditModel
    {
        private List<BController> controller;

        [XmlElement(ElementName = "Controller")]
        public List<BController> Controller
        {
            get { return controller; }
            set
            {
                controller = value;
                PropertyChange();
            }
        }
    }
}
