/*
 * XML wrapper for a Floors element; each repeated Floor child becomes one entry in the list, and
 * only reassigning the list calls PropertyChange.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{

    [XmlRoot(ElementName = "Floors")]
    public class Floors : BaseEditModel
    {
        private List<Floor> floor;

        [XmlElement(ElementName = "Floor")]
        public List<Floor> Floor
        {
            get { return floor; }
            set
            {
                floor = value;
                PropertyChange();
            }
        }
    }
}
