/*
 * Holds a name and a list name as XML attributes of a Terms element. Each setter stores the value
 * first and then calls the parameterless PropertyChange, so the new value is in place when that
 * call runs.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "Terms")]
public class Terms : BaseEditModel
{
        private string name;
        private string silverBusinessEntityListName;
   
        /// <remarks/>
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                PropertyChange();
            }
        }

        /// <remarks/>
        [XmlAttribute(AttributeName = "silverBusinessEntityListName")]
        public string SilverBusinessEntityListName
        {
            get
            {
                return silverBusinessEntityListName;
            }
            set
            {
                silverBusinessEntityListName = value;
                PropertyChange();
            }
        }
    
}
