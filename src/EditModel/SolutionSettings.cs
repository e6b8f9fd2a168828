/*
 * Maps the solution's settings element, with one child element per string property. The
 * parameterless constructor serves XmlSerializer. The other constructor fills only ID, name,
 * language and partner, leaving the rest null so they are omitted on write.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "SolutionSettings")]
    public class SolutionSettings
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object when
        /// reading.
        /// </summary>
        public SolutionSettings()
        {
        }

        public SolutionSettings(Guid solutionId, string solutionName, string defaultLanguage, string partnerID)
        {
            // Guid.ToString uses the hyphenated D format: 32 hex digits in five groups, 36
            // characters in all.
            SolutionID = solutionId.ToString();
            SolutionName = solutionName;
            // The caller's default language becomes the stored solution language; the date and
            // time formats stay null.
            SolutionLanguage = defaultLanguage;
            PartnerID = partnerID;
        }

        [XmlElement(ElementName = "SolutionName")]
        public string SolutionName { get; set; }

        [XmlElement(ElementName = "SolutionFileName")]
        public string SolutionFileName { get; set; }

        [XmlElement(ElementName = "Stylesheet")]
        public string Stylesheet { get; set; }

        [XmlElement(ElementName = "CircleMenuFile")]
        public string CircleMenuFile { get; set; }

        [XmlElement(ElementName = "DefaultController")]
        public string DefaultController { get; set; }

        [XmlElement(ElementName = "ConfigurationServerAddress")]
        public string ConfigurationServerAddress { get; set; }

        [XmlElement(ElementName = "SolutionLanguage")]
        public string SolutionLanguage { get; set; }

        [XmlElement(ElementName = "SolutionDateFormat")]
        public string SolutionDateFormat { get; set; }

        [XmlElement(ElementName = "SolutionDateTimeFormat")]
        public string SolutionDateTimeFormat { get; set; }

        [XmlElement(ElementName = "SolutionTimeFormat")]
        public string SolutionTimeFormat { get; set; }

        [XmlElement(ElementName = "SolutionID")]
        public string SolutionID { get; set; }
        
        [XmlElement(ElementName = "PartnerID")]
        public string PartnerID { get; set; }
        
        
        [XmlElement(ElementName = "TemplateID")]
        public string TemplateID { get; set; }
        
        
    }
}
