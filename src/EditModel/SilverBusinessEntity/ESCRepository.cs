/*
 * Holds query extensions and a listNameTermID attribute for one Domain source kind; the extensions
 * are null until set.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "ESCRepository")]
public class ESCRepository : BaseEditModel
{
        private QueryExtensions queryExtensions;
        private string listNameTermId;
   
        /// <remarks/>
        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions
        {
            get
            {
                return queryExtensions;
            }
            set
            {
                SetValue(ref queryExtensions, value);
            }
        }

        /// <remarks/>
        [XmlAttribute(AttributeName = "listNameTermID")]
        public string ListNameTermID
        {
            get
            {
                return listNameTermId;
            }
            set
            {
                // The field is assigned first, so by the time the parameterless PropertyChange
                // runs, the property already returns the new value.
                listNameTermId = value;
                PropertyChange();
            }
        }
    
}
