/*
 * Configures how a field appears in lists: grouping, sorting, column width, lookup format and
 * where the list column value comes from. Every setter stores its value and calls PropertyChange.
 * The Specified properties keep false flags and empty strings out of the XML. GroupBy and
 * AllowGroupBy also write other backing fields directly, so turning grouping on leaves a
 * consistent set of attributes.
 */
using Newtonsoft.Json;
using Silver.Models.Actions;
using Silver.Models.Enums;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "List")]
    public class List : BaseEditModel
    {
        private string basementDomain;
        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }

        private string basementDomainIdentifier;
        [XmlAttribute(AttributeName = "basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {
                basementDomainIdentifier = value;
                PropertyChange();
            }
        }

        private string listColumnField;
        [XmlAttribute(AttributeName = "listColumnField")]
        public string ListColumnField
        {
            get => listColumnField;
            set
            {
                listColumnField = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Written as a child element rather than an attribute. Null leaves it out.
        /// </summary>
        private MethodCallerAction listColumnFieldMethod;
        [XmlElement(ElementName = "ListColumnFieldMethod")]
        public MethodCallerAction ListColumnFieldMethod
        {
            get => listColumnFieldMethod;
            set
            {
                listColumnFieldMethod = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Checks that ListColumnField is non-null and non-empty. Both null and "" are left out of
        /// the XML.
        /// </summary>
        [JsonIgnore]
        public bool ListColumnFieldSpecified => ListColumnField != null && ListColumnField.Length > 0;

        private bool showInService;
        [XmlAttribute(AttributeName = "showInService")]
        public bool ShowInService
        {
            get => showInService;
            set
            {
                showInService = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written. A false ShowInService is left out, not written as "false".
        /// </summary>
        [JsonIgnore]
        public bool ShowInServiceSpecified => ShowInService == true;

        private string columnWidth;
        [XmlAttribute(AttributeName = "columnWidth")]
        public string ColumnWidth
        {
            get => columnWidth;
            set
            {
                columnWidth = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The three checks reduce to non-null and non-empty. "" and null are both omitted, and
        /// "120" is written.
        /// </summary>
        [JsonIgnore]
        public bool ColumnWidthSpecified => columnWidth != null && columnWidth != "" && columnWidth.Length > 0;

        private bool allowGroupBy;
        [XmlAttribute(AttributeName = "allowGroupBy")]
        public bool AllowGroupBy
        {
            get => allowGroupBy;
            set
            {
                // Turning grouping on also sets an empty ListColumnField to "true" directly, so no
                // change notification is raised for ListColumnField; a named field is kept.
                if (value && string.IsNullOrEmpty(listColumnField))
                {
                    listColumnField = "true";
                }
                allowGroupBy = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The attribute is written only when grouping is allowed.
        /// </summary>
        [JsonIgnore]
        public bool AllowGroupBySpecified => allowGroupBy;

        private bool groupBy;
        [XmlAttribute(AttributeName = "groupBy")]
        public bool GroupBy
        {
            get => groupBy;
            set
            {
                // Setting GroupBy implies AllowGroupBy, so a grouped column is always written with
                // allowGroupBy="true" too, and an empty ListColumnField becomes "true". The backing
                // fields are set directly, so only the GroupBy change is notified.
                if (value)
                {
                    allowGroupBy = true;
                    if (string.IsNullOrEmpty(listColumnField)) listColumnField = "true";
                }
                groupBy = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only a true GroupBy is written. Setting GroupBy back to false leaves allowGroupBy and
        /// listColumnField as they were.
        /// </summary>
        [JsonIgnore]
        public bool GroupBySpecified => groupBy;

        /// <summary>
        /// Has no Specified companion, so it is omitted only when null.
        /// </summary>
        private string lookUpFormat;
        [XmlAttribute(AttributeName = "lookUpFormat")]
        public string LookUpFormat
        {
            get => lookUpFormat;
            set
            {
                lookUpFormat = value;
                PropertyChange();
            }
        }

        private bool allowSorting;
        [XmlAttribute(AttributeName = "allowSorting")]
        public bool AllowSorting
        {
            get => allowSorting;
            set
            {
                allowSorting = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only true is written.
        /// </summary>
        [JsonIgnore]
        public bool AllowSortingSpecified => allowSorting;
    }
}
