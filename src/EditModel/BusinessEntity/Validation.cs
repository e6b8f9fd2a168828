/*
 * Describes one validation rule: a name, a buttonState, an errorMessage and its own Parameters.
 * The scalars are stored and then followed by PropertyChange, and Parameters is replaced through
 * SetValue.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Validation")]
    public class Validation: BaseEditModel
    {
        /// <summary>
        /// Starts null, unlike Method's Parameters. No Parameters element is written until one is
        /// assigned.
        /// </summary>
        private Parameters parameters;
        [XmlElement(ElementName = "Parameters")]
        public Parameters Parameters
        {
            get => parameters;
            set => this.SetValue(ref parameters, value);
        }       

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

        private string buttonState;
        [XmlAttribute(AttributeName = "buttonState")]
        public string ButtonState
        {
            get => buttonState;
            set
            {
                buttonState = value;
                PropertyChange();
            }
        }

        private string errorMessage;
        [XmlAttribute(AttributeName = "errorMessage")]
        public string ErrorMessage
        {
            get => errorMessage;
            set
            {
                errorMessage = value;
                PropertyChange();
            }
        }
    }
}
