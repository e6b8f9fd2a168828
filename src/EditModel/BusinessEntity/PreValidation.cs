/*
 * Pairs a type attribute with a Validations list for a Method. Validations starts as an empty
 * instance and is replaced through SetValue.
 */
using System;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "PreValidation")]
    public class PreValidation:BaseEditModel
    {
        /// <summary>
        /// Non-null from construction, so the Validations element is written even with no entries.
        /// </summary>
        private Validations validations = new Validations();
        [XmlElement(ElementName = "Validations")]
        public Validations Validations
        {
            get => validations;
            set => this.SetValue(ref validations, value);
        }        

        private string type;
        [XmlAttribute(AttributeName="type"),]        
        public string Type
        {
            get => type;
            set
            {
                type = value;
                PropertyChange();
            }            
        }
    }
}
