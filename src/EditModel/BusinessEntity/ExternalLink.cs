/*
 * Describes one link to an external source. Description and QueryFormat are child elements, and
 * the provider, method, source and flag values are attributes. The nested SearchProperties and
 * LookUpList objects are assigned through SetValue, while every string member is stored directly
 * and followed by PropertyChange. None of the members has a Specified companion, so a string is
 * left out of the XML only when it is null.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "ExternalLink")]
    public class ExternalLink : BaseEditModel
    {
        private string description;
        [XmlElement(ElementName = "Description")]
        public string Description
        {
            get => description;
            set
            {
                description = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A nested element holding its own Property collection. While this is null, no
        /// SearchProperties element is written.
        /// </summary>
        private SearchProperties searchProperties;
        [XmlElement(ElementName = "SearchProperties")]
        public SearchProperties SearchProperties
        {
            get => searchProperties;
            set=> this.SetValue(ref searchProperties, value);
        }

        private string queryFormat;
        [XmlElement(ElementName = "QueryFormat")]
        public string QueryFormat
        {
            get => queryFormat;
            set
            {
                queryFormat = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A nested element whose ListColumn items describe the lookup's columns. Null leaves it
        /// out.
        /// </summary>
        private LookUpList lookUpList;
        [XmlElement(ElementName = "LookUpList")]
        public LookUpList LookUpList
        {
            get => lookUpList;
            set
            {
                this.SetValue(ref lookUpList, value);
            }
        }

        private string providerName;
        [XmlAttribute(AttributeName = "providerName")]
        public string ProviderName
        {
            get => providerName;
            set
            {
                providerName = value;
                PropertyChange();
            }
        }

        private string methodName;
        [XmlAttribute(AttributeName = "methodName")]
        public string MethodName
        {
            get => methodName;
            set
            {
                methodName = value;
                PropertyChange();
            }
        }

        private string externalSource;
        [XmlAttribute(AttributeName = "externalSource")]
        public string ExternalSource
        {
            get => externalSource;
            set
            {
                externalSource = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Kept as a string rather than a bool, so whatever text was read, such as "true" or "yes",
        /// is written back unchanged.
        /// </summary>
        private string isInitiator;
        [XmlAttribute(AttributeName = "isInitiator")]
        public string IsInitiator
        {
            get => isInitiator;
            set
            {
                isInitiator = value;
                PropertyChange();
            }
        }

        private string responseType;
        [XmlAttribute(AttributeName = "responseType")]
        public string ResponseType
        {
            get => responseType;
            set
            {
                responseType = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// A string flag like IsInitiator, round-tripped as its raw text.
        /// </summary>
        private string excludeInternalProperty;
        [XmlAttribute(AttributeName = "excludeInternalProperty")]
        public string ExcludeInternalProperty
        {
            get => excludeInternalProperty;
            set
            {
                excludeInternalProperty = value;
                PropertyChange();
            }
        }
    }
}
