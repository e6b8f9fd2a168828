/*
 * Holds one business entity's settings as XML attributes, with its Property list written as
 * repeated Property elements, for both XmlSerializer and Json.NET. Each scalar setter stores the
 * value and then calls PropertyChange. The Property setter moves the CollectionChanged handler
 * from the old list to the new one, attaches trackers to the new items and calls MarkChanged. The
 * read-only ...Specified properties follow the XmlSerializer convention: each one decides whether
 * its matching attribute is written, and JsonIgnore keeps it out of JSON output. Clone returns a
 * shallow copy.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    /// <summary>
    /// Serialized as the root element BaseEntity. Each scalar member maps to an attribute of the
    /// same lower-camel name.
    /// </summary>
    [XmlRoot(ElementName = "BaseEntity")]
    public class BaseEntity : BaseEditModel
    {
        private string name;
        [XmlAttribute(AttributeName = "name")]        
        public string Name
        {
            get => name;           
            set { 
                name = value; 
                PropertyChange(); 
            }
        }

        private string domain;
        [XmlAttribute(AttributeName = "domain")]        
        public string Domain
        {
            get => domain; set
            {
                domain = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Defaults to "Main", so a new entity writes behaviour="Main" even if the value is never
        /// set.
        /// </summary>
        private string behaviour = "Main";
        [XmlAttribute(AttributeName = "behaviour")]
        public string Behaviour
        {
            // Null or "" is replaced with "Main" and stored in the field without calling
            // PropertyChange. A reader never sees an empty value. For example, after Behaviour =
            // "" the getter returns "Main".
            get
            {
                if(behaviour == null || behaviour == "")
                {
                    behaviour = "Main";
                }
                return behaviour;
            }
            set
            {
                behaviour = value;
                PropertyChange();
            }
        }
        
        /// <summary>
        /// Defaults to "Create". No Specified companion exists, so the attribute is written
        /// whenever the value is non-null.
        /// </summary>
        private string addNewMode = "Create";
        [XmlAttribute(AttributeName = "addNewMode")]
        public string AddNewMode
        {
            get => addNewMode;
            set
            {
                addNewMode = value;
                PropertyChange();
            }
        }


        private int crudPosition;
        [XmlAttribute(AttributeName = "crudPosition")]
        public int CrudPosition
        {
            get => crudPosition;
            set
            {
                crudPosition = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Only a positive position is written. CrudPosition 0, which is the int default, or -2
        /// leaves the attribute out, and 3 writes crudPosition="3".
        /// </summary>
        [JsonIgnore]
        public bool CrudPositionSpecified => crudPosition > 0;

        private string groupName;
        [XmlAttribute(AttributeName = "groupName")]
        public string GroupName
        {
            get => groupName;
            set
            {
                groupName = value;
                PropertyChange();
            }
        }



        private string deleteMode = "None";
        [XmlAttribute(AttributeName = "deleteMode")]
        public string DeleteMode
        {
            get => deleteMode;
            set
            {
                deleteMode = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// The default "None" is omitted. Any other value, such as "Cascade", is written.
        /// </summary>
        [JsonIgnore]
        public bool DeleteModeSpecified => deleteMode != "None" ? true : false;

        private string version;
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get => version;
            set
            {
                version = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// Null until the setter first runs. The setter replaces a null assignment with an empty
        /// collection.
        /// </summary>
        private ObservableCollection<Property> property;
        [XmlElement(ElementName = "Property")]
        public ObservableCollection<Property> Property
        {
            get => property;
            set
            {
                // First remove event handler from old collection
                if (property != null) property.CollectionChanged -= Property_CollectionChanged;

                // Assign the new collection property
                property = value ?? new System.Collections.ObjectModel.ObservableCollection<Property>();

                // Attach the event handler to the new collection
                property.CollectionChanged += Property_CollectionChanged;

                // adding trackers into each new items of collection
                AttachTrackerToCollection(property);

                MarkChanged();
            }
        }

        /// <summary>
        /// MemberwiseClone copies field references, so the clone shares this entity's Property
        /// collection. That collection's CollectionChanged handler stays bound to the original
        /// object. The runtime type is kept, so cloning a subclass yields that subclass.
        /// </summary>
        public BaseEntity Clone()
        {
            return MemberwiseClone() as BaseEntity;
        }
    }  
}
