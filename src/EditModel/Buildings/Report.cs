/*
 * XML model of one Report element inside Reports: a Domain child of type BDomain, which carries
 * the MSSR and Sumatra settings, plus definitionID and position attributes. Setters store the
 * value and then call PropertyChange.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Report")]
    public class Report : BaseEditModel
    {
        private BDomain domain;
        private string definitionId;
        private string position;

        [XmlElement(ElementName = "Domain")]
        public BDomain Domain
        {
            get { return domain; }
            set
            {
                domain = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "definitionID")]
        public string DefinitionID
        {
            get { return definitionId; }
            set
            {
                definitionId = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Position is kept as text; the Reports list keeps its own order, and XML serialization
        /// writes the entries in that order.
        /// </summary>
        [XmlAttribute(AttributeName = "position")]
        public string Position
        {
            get { return position; }
            set
            {
                position = value;
                PropertyChange();
            }
        }
    }
}
