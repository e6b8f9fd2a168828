/*
 * Edit model for one basement call, serialized as a BasementCall XML element whose attributes
 * carry the name, function, domain, domain identifier and persistence flag. Every setter stores
 * its value and then calls PropertyChange from BaseComponentEditModel, so each change is reported
 * after the field already holds the new value.
 */
using Newtonsoft.Json;
using Silver.Models;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BasementCalls
{
    [XmlRoot(ElementName = "BasementCall")]
    public class BasementCallEditModel : BaseComponentEditModel
    {
        private string basementDomain;
        private string basementDomainIdentifier;

        private string name;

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

        private string function;

        [XmlAttribute(AttributeName = "function")]
        public string Function
        {
            get => function;
            set
            {
                function = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Derived and read-only, so both XML and JSON serialization skip it and it is never
        /// written back into the element.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string BasementCallValue
        {
            get
            {
                // A name such as Boiler yields BasementCall:Boiler; an empty name yields
                // BasementCall: because only null skips the prefix.
                if (name is not null)
                {
                    return "BasementCall:" + name;
                }

                // Reached only when name is null, so this returns null.
                return name;
            }
        }

        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get { return basementDomain; }
            set
            {
                basementDomain = value;
                PropertyChange();
            }
        }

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

        private bool keepPersistent;

        [XmlAttribute(AttributeName = "keepPersistent")]
        public bool KeepPersistent
        {
            get => keepPersistent;
            set
            {
                keepPersistent = value;
                PropertyChange();
            }
        }
    }
}
