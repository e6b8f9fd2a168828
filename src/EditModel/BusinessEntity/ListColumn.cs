/*
 * Describes one column of a LookUpList by four string attributes: externalName, name, uiName and
 * isLookUpValue. Each setter stores the value and then calls PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "ListColumn")]
    public class ListColumn : BaseEditModel
    {
        private string externalName;
        [XmlAttribute(AttributeName = "externalName")]
        public string ExternalName
        {
            get => externalName;
            set
            {
                externalName = value;
                PropertyChange();
            }
        }

        private string name;
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                name = value;
                PropertyChange();
            }
        }

        private string uiName;
        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Stored as a string, so the attribute text is kept as read rather than parsed as a bool.
        /// </summary>
        private string isLookUpValue;
        [XmlAttribute(AttributeName = "isLookUpValue")]
        public string IsLookUpValue
        {
            get => isLookUpValue;
            set
            {
                isLookUpValue = value;
                PropertyChange();
            }
        }
    }
}
