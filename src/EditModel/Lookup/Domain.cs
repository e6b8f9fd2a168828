/*
 * Keeps one settings object per lookup data provider, and the internal Provider value lets
 * XmlSerializer write only the matching child element through the ShouldSerialize methods.
 * LookUpEditModel keeps Provider equal to its domain attribute, so the other two provider objects
 * stay in memory but are left out of the saved XML.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Lookup
{
    [XmlRoot(ElementName = "Domain")]
    public class Domain : BaseEditModel
    {
        /// <summary>
        /// Being internal, this is skipped by XmlSerializer and by Json.NET's default settings;
        /// LookUpEditModel sets it again from domainString.
        /// </summary>
        internal string Provider { get; set; } = "OleDB";
        public bool ShouldSerializeOleDB() => Provider == "OleDB";
        public bool ShouldSerializeOData() => Provider == "OData";
        public bool ShouldSerializeExactOnline() => Provider == "ExactOnline";
        [XmlElement(ElementName = "OleDB")]
        public OleDB OleDB
        {
            get => oleDB;
            set => SetValue(ref oleDB, value);
        }

        [XmlElement(ElementName = "OData")]
        public ODataLookupEditModel OData
        {
            get => oData;
            // Null is replaced with a new instance for OData and ExactOnline, whereas the OleDB
            // setter stores null as given.
            set => SetValue(ref oData, value ?? new ODataLookupEditModel());
        }

        [XmlElement(ElementName = "ExactOnline")]
        public ExactOnlineLookupEditModel ExactOnline
        {
            get => exactOnline;
            set => SetValue(ref exactOnline, value ?? new ExactOnlineLookupEditModel());
        }

        #region Local variable

        private OleDB oleDB = new OleDB();
        private ODataLookupEditModel oData = new ODataLookupEditModel();
        private ExactOnlineLookupEditModel exactOnline = new ExactOnlineLookupEditModel();
        #endregion Local variables
    }
}
