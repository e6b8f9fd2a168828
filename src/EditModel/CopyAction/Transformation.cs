/*
 * XML edit model for one transformation step of a copy action. It holds a basement domain and
 * identifier, a property name, a target property and a property value, a checkValue flag, user
 * input and a return property. Every string starts empty and checkValue starts false, so
 * attributes missing from the XML do not leave nulls behind. Most setters pass the old and new
 * values to ShouldNotifyChange and call the parameterless PropertyChange only when it agrees, all
 * before the value is stored. ReturnProperty instead always reports, passing its name with the old
 * and new values.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Transformation")]
    public class Transformation : BaseEditModel
    {
        private string basementDomain = "";
        private string basementDomainIdentifier = "";
        private string propertyName = "";
        private string targetProperty = "";
        private string propertyValue = "";
        private bool checkValue = false;
        private string userInput = "";
        private string returnProperty = "";


        [XmlAttribute(AttributeName = "basementDomain")]
        public string BasementDomain
        {
            get => basementDomain;
            set
            {
                // The field is updated whether or not a notification is raised, so a declined
                // notification never blocks the assignment.
                if (ShouldNotifyChange(basementDomain, value))
                {
                    PropertyChange();
                }
                basementDomain = value;
            }
        }
        [XmlAttribute(AttributeName="basementDomainIdentifier")]
        public string BasementDomainIdentifier
        {
            get => basementDomainIdentifier;
            set
            {

                if (ShouldNotifyChange(basementDomainIdentifier, value))
                {
                    PropertyChange();
                }
                basementDomainIdentifier = value;                
            }
        }

        [XmlAttribute(AttributeName = "propertyName")]
        public string PropertyName
        {
            get => propertyName;
            set
            {
                if (ShouldNotifyChange(propertyName, value))
                {
                    PropertyChange();
                }
                propertyName = value;
            }
        }
        [XmlAttribute(AttributeName = "targetProperty")]
        public string TargetProperty
        {
            get => targetProperty;
            set
            {
                if (ShouldNotifyChange(targetProperty, value))
                {
                    PropertyChange();
                }
                targetProperty = value;
            }
        }
        [XmlAttribute(AttributeName = "propertyValue")]
        public string PropertyValue
        {
            get => propertyValue;
            set
            {
                if (ShouldNotifyChange(propertyValue, value))
                {
                    PropertyChange();
                }
                propertyValue = value;
            }
        }

        /// <summary>
        /// The same check applied to a bool: for example, going from false to true passes both
        /// values to ShouldNotifyChange before checkValue is overwritten.
        /// </summary>
        [XmlAttribute(AttributeName = "checkValue")]
        public bool CheckValue
        {
            get => checkValue;
            set
            {
                if (ShouldNotifyChange(checkValue, value))
                {
                    PropertyChange();
                }
                checkValue = value;
            }
        }

        [XmlAttribute(AttributeName = "userInput")]
        public string UserInput
        {
            get => userInput;
            set
            {
                if (ShouldNotifyChange(userInput, value))
                {
                    PropertyChange();
                }
                userInput = value;
            }
        }

        [XmlAttribute(AttributeName = "returnProperty")]
        public string ReturnProperty
        {
            get => returnProperty;
            set
            {
                // nameof(ReturnProperty) yields "ReturnProperty", whereas the PropertyChange calls
                // in Method and Parameter pass lowercase field names such as "name".
                PropertyChange(nameof(ReturnProperty), returnProperty, value);
                returnProperty = value;
            }
        }
    }
}
