/*
 * Edit model for a lookup control: XML attributes for its behaviour, a Domain element with
 * provider-specific query settings, and helpers that list the columns the lookup returns or can be
 * filtered on. The domain attribute (domainString) selects the provider. Its setter and the Domain
 * setter both copy it into Domain.Provider, so serialisation and ActiveDomain agree on one
 * provider. GetColumns and GetConstraintColumns read only through ActiveDomain, and Clone
 * deep-copies the model through a Json.NET round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "LookUp")]
    public class LookUpEditModel : BaseComponentEditModel
    {
        #region Local variables
        private bool editable = false;
        private bool expandAnimation = true;
        private bool collapseAnimation = true;
        private string controller = "";
        private bool enableCache = false;
        private int cacheExpirationDuration = 0;
        private string controllerForCreate = "";
        private string entityForCreate = "";
        private LookupType lookupType = LookupType.Select;
        private bool allowCreate;
        #endregion

        public LookUpEditModel() 
        {
        }

        public LookUpEditModel(bool isNew)
        {
        }

        [XmlElement(ElementName = "Domain")]
        public Domain Domain
        {
            get { return domain; }
            set
            {
                // Null becomes a fresh Domain. Provider is then copied from domainString because a
                // newly created Domain starts at its own "OleDB" default, whatever the domain
                // attribute said.
                SetValue(ref domain, value ?? new Domain());
                domain.Provider = domainString;
            }
        }

        /// <summary>
        /// XmlSerializer omits an attribute while its value equals the DefaultValue. The field
        /// initialisers match these defaults, so a new lookup writes none of these attributes.
        /// </summary>
        [XmlAttribute("editable")]
        [DefaultValue(false)]
        public bool Editable
        {
            get => editable;
            set => SetValue(ref editable, value);
        }

        [XmlAttribute("expandAnimation")]
        [DefaultValue(true)]
        public bool ExpandAnimation
        {
            get => expandAnimation;
            set => SetValue(ref expandAnimation, value);
        }

        [XmlAttribute("collapseAnimation")]
        [DefaultValue(true)]
        public bool CollapseAnimation
        {
            get => collapseAnimation;
            set => SetValue(ref collapseAnimation, value);
        }

        [XmlAttribute("controller")]
        [DefaultValue("")]
        public string Controller
        {
            get => controller;
            set => SetValue(ref controller, value);
        }

        [XmlAttribute("enableCache")]
        [DefaultValue(false)]
        public bool EnableCache
        {
            get => enableCache;
            set => SetValue(ref enableCache, value);
        }

        [XmlAttribute("cacheExpirationDuration")]
        [DefaultValue(0)]
        public int CacheExpirationDuration
        {
            get => cacheExpirationDuration;
            set => SetValue(ref cacheExpirationDuration, value);
        }

        [XmlAttribute("controllerForCreate")]
        [DefaultValue("")]
        public string ControllerForCreate
        {
            get => controllerForCreate;
            set => SetValue(ref controllerForCreate, value);
        }

        [XmlAttribute("entityForCreate")]
        [DefaultValue("")]
        public string EntityForCreate
        {
            get => entityForCreate;
            set => SetValue(ref entityForCreate, value);
        }

        [XmlAttribute("allowCreate")]
        public bool AllowCreate
        {
            get => allowCreate;
            set 
            {
                allowCreate = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// allowCreate is written as an attribute only when true.
        /// </summary>
        [JsonIgnore]
        public bool AllowCreateSpecified => AllowCreate;

        /// <summary>
        /// Accepts an older AllowCreate child element on load and forwards it to AllowCreate.
        /// ShouldSerializeLegacyAllowCreate returns false, so XmlSerializer never writes it back,
        /// and files are saved in the attribute form only.
        /// </summary>
        [XmlElement("AllowCreate")]
        [JsonIgnore]
        public bool LegacyAllowCreate
        {
            get => AllowCreate;
            set
            {
                AllowCreate = value;
            }
        }

        public bool ShouldSerializeLegacyAllowCreate() => false;
        
        [XmlIgnore]
        [JsonIgnore]
        public LookupDomainEditModel ActiveDomain
        {
            get
            {
                // Any other provider name, including null, falls to the default branch and throws
                // NotSupportedException, so GetColumns and GetConstraintColumns both fail the same
                // way for an unknown domain.
                switch (domainString)
                {
                    case "OleDB":
                        return Domain.OleDB;
                    case "OData":
                        return Domain.OData;
                    case "ExactOnline":
                        return Domain.ExactOnline;
                    default:
                        throw new NotSupportedException("Lookup editor domain '" + domainString + "' is not supported.");
                }
            }
        }
        [XmlAttribute(AttributeName = "lookupType")]
        [DefaultValue(LookupType.Select)]
        public LookupType LookupType
        {
            get => lookupType;
            set => SetValue(ref lookupType, value);
        }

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

        #region Local variable

        private string domainName = "OleDB";
        private Domain domain = new Domain();
        private string name;
        private int expandWidth = 500;
        #endregion Local variable

        /// <summary>
        /// Excluded from XML but not from JSON, so Clone carries the value over to the copy.
        /// </summary>
        [XmlIgnore]
        public int Used { get; set; }

        [XmlAttribute(AttributeName = "domain")]
        public string domainString
        {
            get => domainName;
            set
            {
                SetValue(ref domainName, value);
                // Pushed into the current Domain so its ShouldSerialize methods follow the new
                // provider at once; with the Domain setter, Provider ends up equal to domainString
                // whichever of the two is assigned last.
                domain.Provider = value;
            }
        }

        [XmlAttribute(AttributeName = "expandWidth")]
        public int ExpandWidth
        {
            get => expandWidth;
            set
            {
                expandWidth = value;
                PropertyChange();
            }
        }

        public LookUpEditModel Clone()
        {
            // The JSON round trip copies every public member Json.NET sees and skips the
            // JsonIgnore helpers; Domain.Provider is internal and is restored by the domainString
            // and Domain setters during deserialisation.
            var json = JsonConvert.SerializeObject(this);
            var model = JsonConvert.DeserializeObject<LookUpEditModel>(json);
            // The copy gets its own new ChangeTracker instead of sharing the original's.
            model.AttachTracker(new ChangeTracker(), true);
            return model;
        }

        public List<string> GetColumns()
        {
            var activeDomain = ActiveDomain;

            // Example: group-by fields Country and Country with aggregate aliases Total and an
            // empty one yield Country, Total, because blank names are filtered out and repeats are
            // removed.
            if (LookupType == LookupType.Aggregate)
            {
                return activeDomain.QueryExtensions.GroupBy.Columns
                    .Select(column => column.FieldName)
                    .Concat(activeDomain.QueryExtensions.Aggregate.Columns.Select(column => column.Alias))
                    .Where(name => !string.IsNullOrWhiteSpace(name))
                    .Distinct()
                    .ToList();
            }

            var queryExtensions = activeDomain.QueryExtensions.Select.Append
                .Select(s => s.FieldName)
                .ToList();

            var dataKey = activeDomain.DataKeyColumnName;
            var displayCode = activeDomain.DisplayCodeColumnName;
            var displayData = activeDomain.DisplayDataColumnName;

            var columns = new List<string>();

            // The All checks skip a name that was added earlier. For example, DataKey Id,
            // DisplayCode Id and DisplayData Name give Id, Name. Empty names are skipped here and
            // blank ones by the final filter.
            if (!string.IsNullOrEmpty(dataKey) && columns.All(x => x != dataKey))
            {
                columns.Add(dataKey);
            }

            if (!string.IsNullOrEmpty(displayCode) && columns.All(x => x != displayCode))
            {
                columns.Add(displayCode);
            }

            if (!string.IsNullOrEmpty(displayData) && columns.All(x => x != displayData))
            {
                columns.Add(displayData);
            }

            // The calculated header is added without a duplicate check; the Distinct at the end
            // removes it if it repeats an earlier column.
            if (activeDomain.UseCalculatedDisplayData)
            {
                columns.Add(activeDomain.CalculatedDisplayDataHeader);
            }

            // Field names from Select.Append come last, after the key, display and calculated
            // columns.
            columns.AddRange(queryExtensions);
            return columns.Where(name => !string.IsNullOrWhiteSpace(name)).Distinct().ToList();
        }

        /// <summary>
        /// Maps each column the lookup can be constrained on to its data type string. AddColumn
        /// ignores names already present, so the first type seen wins: DataKey Id of type int and
        /// DisplayCode Id of type string keep Id as int. The dictionary uses the default
        /// case-sensitive string comparison, so Id and ID are both kept.
        /// </summary>
        public Dictionary<string, string> GetConstraintColumns()
        {
            var activeDomain = ActiveDomain;
            var columns = new Dictionary<string, string>();

            void AddColumn(string name, string dataType)
            {
                if (string.IsNullOrWhiteSpace(name) || columns.ContainsKey(name))
                {
                    return;
                }

                columns.Add(name, dataType);
            }

            AddColumn(activeDomain.DataKeyColumnName, activeDomain.DataKeyDataType);
            AddColumn(activeDomain.DisplayCodeColumnName, activeDomain.DisplayCodeDataType);
            // Display data is always typed "string", and DisplayDataColumnName may be derived from
            // CalculatedDisplayData when no name is stored.
            AddColumn(activeDomain.DisplayDataColumnName, "string");

            foreach (var append in activeDomain.QueryExtensions.Where.Append)
            {
                AddColumn(append.FieldName, append.DataType);
            }

            return columns;
        }
    }
}
