/*
 * XML model of a Domain element that groups two optional children, MSSR and Sumatra, each with its
 * own connection attributes; setters store the value and then call PropertyChange. Report uses
 * this as its Domain child.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{

    [XmlRoot(ElementName = "Domain")]
    public class BDomain : BaseEditModel
    {
        private MSSR mssr;
        private Sumatra sumatra;

        [XmlElement(ElementName = "MSSR")]
        public MSSR MSSR
        {
            get { return mssr; }
            set
            {
                mssr = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "Sumatra")]
        public Sumatra Sumatra
        {
            get { return sumatra; }
            set
            {
                sumatra = value;
                PropertyChange();
            }
        }
    }
}
