/*
 * Holds the shared settings for one lookup data source: which columns carry the key, the display
 * code and the display data, their headers and data types, an optional calculated display
 * expression, and the QueryExtensions whose Select, Where, GroupBy and Aggregate parts
 * LookUpEditModel reads. Most setters store and then call PropertyChange. DataKeyDataType and
 * DisplayCodeDataType call it before storing and only on an actual change. DisplayDataColumnName
 * can derive its value from CalculatedDisplayData, and LookUpEditModel reads all of this through
 * ActiveDomain to build its column lists.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.Lookup
{
    public class LookupDomainEditModel : BaseEditModel
    {
        #region Local variables
        /// <summary>
        /// Empty-string and null defaults behave differently: GetColumns skips both alike, but
        /// XmlSerializer writes "" as an empty attribute and omits a null one.
        /// </summary>
        private string identifier = "";
        private string dataSourceName = "";
        private string dataKeyColumnName;
        private string displayCodeColumnName = "";
        private string dataKeyColumnHeader = "";
        private string displayDataColumnName;
        private string dataKeyDataType;
        private string displayDataColumnHeader = "";
        private string displayCodeDataType = "string";
        private string calculatedDisplayData;
        private string calculatedDisplayDataHeader = "CalculatedDisplayData";
        private bool useCalculatedDisplayData;
        private QueryExtensions queryExtensions;
        #endregion

        #region Constructor & instantiation

        public LookupDomainEditModel()
        {
            // Assigned through the setter, so a new model always starts with a non-null
            // QueryExtensions for GetColumns and GetConstraintColumns to read.
            QueryExtensions = new QueryExtensions();
        }
        #endregion
        #region Properties

        [XmlElement(ElementName = "QueryExtensions")]
        public QueryExtensions QueryExtensions
        {
            get => queryExtensions;
            set => SetValue(ref queryExtensions, value);
        }

        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier
        {
            get => identifier;
            set
            {
                identifier = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "dataSourceName")]
        public string DataSourceName
        {
            get => dataSourceName;
            set
            {
                dataSourceName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "dataKeyColumnName")]
        public string DataKeyColumnName
        {
            get => dataKeyColumnName;
            set
            {
                dataKeyColumnName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "dataKeyDataType")]
        public string DataKeyDataType
        {
            get => dataKeyDataType;
            set
            {
                // Calls PropertyChange before storing and only on an actual change, so during the
                // call the getter still returns the old type.
                if (dataKeyDataType != value)
                {
                    PropertyChange();
                }
                dataKeyDataType = value;
            }
        }

        [XmlAttribute(AttributeName = "displayCodeColumnName")]
        public string DisplayCodeColumnName
        {
            get => displayCodeColumnName;
            set
            {
                displayCodeColumnName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "dataKeyColumnHeader")]
        public string DataKeyColumnHeader
        {
            get => dataKeyColumnHeader;
            set
            {
                dataKeyColumnHeader = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "displayDataColumnName")]
        public string DisplayDataColumnName
        {
            // XmlSerializer and Json.NET both read through this getter, so a derived name is
            // written out as displayDataColumnName and becomes the stored value on the next load
            // or Clone.
            get
            {
                // Falls back to the first $-prefixed word in CalculatedDisplayData when no name is
                // stored: "$Code - $Name" returns "Code". A "$" not followed by a word character,
                // as in "$ 5", finds no match, and the stored null or empty value is returned.
                if ((displayDataColumnName == null || displayDataColumnName.Length == 0) && CalculatedDisplayData != null &&
                    CalculatedDisplayData.Contains("$"))
                {
                    const string pattern = @"\$\w+";
                    var matches = Regex.Matches(CalculatedDisplayData, pattern);
                    if (matches.Count > 0)
                    {
                        // Substring(1) strips the leading "$"; \w matches letters, digits and
                        // underscore, so "$Name_2." yields "Name_2".
                        return matches.First().Value.Substring(1);
                    }
                }

                return displayDataColumnName;
            }
            set
            {
                displayDataColumnName = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "calculatedDisplayData")]
        public string CalculatedDisplayData
        {
            get => calculatedDisplayData;
            set
            {
                calculatedDisplayData = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// calculatedDisplayData is written only when it is non-empty.
        /// </summary>
        [JsonIgnore]
        public bool CalculatedDisplayDataSpecified => calculatedDisplayData != null && calculatedDisplayData.Length > 0;

        [XmlAttribute(AttributeName = "useCalculatedDisplayData")]
        public bool UseCalculatedDisplayData
        {
            get => useCalculatedDisplayData;
            set
            {
                useCalculatedDisplayData = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Always true, so useCalculatedDisplayData is written even when it is false.
        /// </summary>
        [JsonIgnore]
        public bool UseCalculatedDisplayDataSpecified => true;

        /// <summary>
        /// GetColumns adds this header as a column whenever UseCalculatedDisplayData is set.
        /// </summary>
        [XmlAttribute(AttributeName = "calculatedDisplayDataHeader")]
        public string CalculatedDisplayDataHeader
        {
            get => calculatedDisplayDataHeader;
            set => SetValue(ref calculatedDisplayDataHeader, value);
        }

        [XmlAttribute(AttributeName = "displayDataColumnHeader")]
        public string DisplayDataColumnHeader
        {
            get => displayDataColumnHeader;
            set
            {
                displayDataColumnHeader = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "displayCodeDataType")]
        public string DisplayCodeDataType
        {
            get => displayCodeDataType;
            set
            {
                // No PropertyChange call is made when the previous value is null, so going from
                // null to "int" is silent; going from the default "string" to any other value does
                // call it, before the store.
                if (displayCodeDataType != value && displayCodeDataType != null)
                {
                    PropertyChange();
                }
                displayCodeDataType = value;
            }
        }
        #endregion Properties
    }
}
