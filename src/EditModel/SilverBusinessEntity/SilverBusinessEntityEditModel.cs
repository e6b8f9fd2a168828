/*
 * Describes one business entity component for XML: four nested child elements (Domain, Properties,
 * MainList, LinkedLists) and five string attributes. Three object references are kept out of
 * serialization. The nested children are set through the inherited SetValue with the field passed
 * by reference, while each string attribute writes its field and then calls PropertyChange. The
 * excluded references let a loaded model point at related edit models in memory without those
 * objects being written to XML.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using SilverModels;

    [XmlRoot(ElementName = "SilverBusinessEntity")]
    public class SilverBusinessEntityEditModel : BaseComponentEditModel
    {
        private Domain domain;

        private Properties properties;

        private MainList mainList;

        private LinkedLists linkedLists;

        private string name;

        private string uiName;

        private string businessEntityName;

        private string silverBusinessEntityListName;

        private string displayText;

        /// <summary>
        /// Ignored by Newtonsoft, System.Text.Json and XmlSerializer, so this link lives only in
        /// memory and is null after deserialization until code assigns it. It is an auto-property,
        /// so assigning it calls no change hook.
        /// </summary>
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        [XmlIgnore]
        public  Silver.Models.EditModel.BusinessEntity.BusinessEntityEditModel BusinessEntity { get; set; }

        /// <summary>
        /// Excluded from serialization in the same way as BusinessEntity, and likewise null after
        /// loading from XML or JSON until assigned.
        /// </summary>
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        [XmlIgnore]
        public  Silver.Models.EditModel.BusinessEnitytList.BusinessEntityListEditModel BusinessEntityList { get; set; }
    
        /// <summary>
        /// Nested models go through SetValue rather than a direct assignment followed by
        /// PropertyChange, unlike the string attributes below.
        /// </summary>
        [XmlElement(ElementName = "Domain")]
        public Domain Domain
        {
            get
            {
                return this.domain;
            }
            set
            {
                this.SetValue<Domain>(ref this.domain, value);
            }
        }

        [XmlElement(ElementName = "Properties")]
        public Properties Properties
        {
            get
            {
                return this.properties;
            }
            set
            {
                this.SetValue<Properties>(ref this.properties, value);
            }
        }

        [XmlElement(ElementName = "MainList")]
        public MainList MainList
        {
            get
            {
                return this.mainList;
            }
            set
            {
                this.SetValue<MainList>(ref this.mainList, value);
            }
        }

        [XmlElement(ElementName = "LinkedLists")]
        public LinkedLists LinkedLists
        {
            get
            {
                return this.linkedLists;
            }
            set
            {
                this.SetValue<LinkedLists>(ref this.linkedLists, value);
            }
        }

        [XmlAttribute(AttributeName="name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="uiName")]
        public string UiName
        {
            get
            {
                return this.uiName;
            }
            set
            {
                this.uiName = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// DisplayText holds free text of its own. It is not derived from Name, UiName or
        /// BusinessEntityName.
        /// </summary>
        [XmlAttribute(AttributeName="displayText")]
        public string DisplayText
        {
            get
            {
                return this.displayText;
            }
            set
            {
                this.displayText = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="businessEntityName")]
        public string BusinessEntityName
        {
            get
            {
                return this.businessEntityName;
            }
            set
            {
                this.businessEntityName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName="silverBusinessEntityListName")]
        public string SilverBusinessEntityListName
        {
            get
            {
                return this.silverBusinessEntityListName;
            }
            set
            {
                this.silverBusinessEntityListName = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Excluded from XML and from Newtonsoft JSON. Like the other references, it is a plain
        /// auto-property with no change notification.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Silver.Models.EditModel.Controller.BusinessControllerEditModel SilverBusinessController { get; set; }
    }
}
