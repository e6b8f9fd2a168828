/*
 * Wraps a single termID attribute under the ESCRepository element. The setter stores the value and
 * calls PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "ESCRepository")]
    public class ESCRepository:BaseEditModel
    {
        private string termId;
        [XmlAttribute(AttributeName = "termID")]
        public string TermID
        {
            get => termId;
            set
            {
                termId = value;
                PropertyChange();
            }
        }
    }
}
