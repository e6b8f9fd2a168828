/*
 * Groups three optional references for a Method: ESERepository, ESCRepository and a Panoramio
 * string. IsSpecified reports whether any of them is set, and Method uses it to decide whether to
 * write this element.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Domain")]
    public class Domain:BaseEditModel
    {
        private ESERepository eseRepository;
        [XmlElement(ElementName = "ESERepository")]
        public ESERepository ESERepository
        {
            get => eseRepository;
            set => this.SetValue(ref eseRepository, value);
        }

        private ESCRepository escRepository;
        [XmlElement(ElementName = "ESCRepository")]
        public ESCRepository ESCRepository
        {
            get => escRepository;
            set => this.SetValue(ref escRepository, value);
        }

        private string panoramio;
        [XmlElement(ElementName = "Panoramio")]
        public string Panoramio
        {
            get => panoramio;
            set
            {
                panoramio = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Returns false only when all three are null. An empty Panoramio string still counts as
        /// specified.
        /// </summary>
        public bool IsSpecified() => ESERepository == null && ESCRepository == null && Panoramio == null ? false : true;
    }
}
