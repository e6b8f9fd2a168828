/*
 * Describes one callable method of an entity: its names, where it may be invoked from, its Domain,
 * Parameters and PreValidation, and whether batch execution is allowed. Bool flags are written
 * only when true, through their Specified companions. The Domain element is written only when
 * Domain.IsSpecified finds a value. Nested objects start as empty instances and are replaced
 * through SetValue.
 */
using Newtonsoft.Json;
using Silver.Models.Enums;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Method")]
    public class Method: BaseEditModel
    {

        private string name;
        [XmlAttribute(AttributeName ="name")]        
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
        [XmlAttribute(AttributeName="uiName")]        
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }

        private bool allowFromMainList;
        [XmlAttribute(AttributeName = "allowFromMainList")]        
        public bool AllowFromMainList
        {
            get => allowFromMainList;
            set
            {
                allowFromMainList = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A false AllowFromMainList is left out of the XML.
        /// </summary>
        [JsonIgnore]
        public bool AllowFromMainListSpecified => allowFromMainList == true;        

        /// <summary>
        /// Starts as an empty Domain, so DomainSpecified has an object to ask from the start.
        /// </summary>
        private Domain domain = new Domain();
        [XmlElement(ElementName = "Domain")]
        public Domain Domain
        {
            get => domain;
            set => this.SetValue(ref domain, value);
        }

        /// <summary>
        /// Delegates to Domain.IsSpecified. A Domain whose three members are all null is not
        /// written.
        /// </summary>
        [JsonIgnore]
        public bool DomainSpecified => this.Domain.IsSpecified();

        private bool allowFromLinkedList;
        [XmlAttribute(AttributeName = "allowFromLinkedList")]        
        public bool AllowFromLinkedList
        {
            get => allowFromLinkedList;
            set
            {
                allowFromLinkedList = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool AllowFromLinkedListSpecified => allowFromLinkedList == true;        

        private bool allowFromEditor;
        [XmlAttribute(AttributeName = "allowFromEditor")]        
        public bool AllowFromEditor
        {
            get => allowFromEditor;
            set
            {
                allowFromEditor = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool AllowFromEditorSpecified => allowFromEditor == true;        

        /// <summary>
        /// Starts as an empty Parameters object. It has no Specified companion, so a Parameters
        /// element is written even when it holds no parameters.
        /// </summary>
        private Parameters parameters = new Parameters();
        [XmlElement(ElementName = "Parameters")]
        public Parameters Parameters
        {
            get => parameters;
            set => this.SetValue(ref parameters, value);
        }

        /// <summary>
        /// Starts as an empty PreValidation, which itself starts with an empty Validations. The
        /// nested elements are written even before any validation is added.
        /// </summary>
        private PreValidation preValidation = new PreValidation();
        [XmlElement(ElementName = "PreValidation")]
        public PreValidation PreValidation
        {
            get => preValidation;
            set => this.SetValue(ref preValidation, value);
        }

        private bool allowBatchExecution;
        [XmlAttribute(AttributeName = "allowBatchExecution")]
        public bool AllowBatchExecution
        {
            get => allowBatchExecution;
            set
            {
                allowBatchExecution = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool AllowBatchExecutionSpecified => allowBatchExecution == true;
    }
}
