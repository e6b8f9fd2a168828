/*
 * XML wrapper for a Reports element; repeated Report children bind to one list in document order,
 * and only replacing the whole list calls PropertyChange.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{

    [XmlRoot(ElementName = "Reports")]
    public class Reports : BaseEditModel
    {
        private List<Report> report;

        [XmlElement(ElementName = "Report")]
        public List<Report> Report
        {
            get { return report; }
            set
            {
                report = value;
                PropertyChange();
            }
        }
    }
}
