/*
 * Defines SuccessUrl and FailureUrl, two XML-mapped edit models with identical members: one
 * Parameter child element plus basePath and target attributes. Each setter stores the value and
 * then calls PropertyChange, so deserialization triggers it for every element or attribute
 * present. Unlike NavigateUrl, there are no defaults, so a missing basePath or target stays null.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
	[XmlRoot(ElementName = "SuccessUrl")]
	public class SuccessUrl : BaseEditModel
	{
        #region Private Member Vars
        /// <summary>
        /// Uses the name and value Parameter from this namespace; a URL holds only one, not a list.
        /// </summary>
        private Parameter parameter;

        private string basePath;

        private string target;
        #endregion
        #region Properties
        [XmlElement(ElementName = "Parameter")]
        public Parameter Parameter
        {
            get
            {
                return parameter;
            }
            set
            {
                parameter = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "basePath")]
        public string BasePath
        {
            get
            {
                return basePath;
            }
            set
            {
                basePath = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
                PropertyChange();
            }
        }
        #endregion
    }

	/// <summary>
	/// Same shape as SuccessUrl but mapped to the FailureUrl element. The two classes share nothing
	/// beyond BaseEditModel, so a change to one has to be repeated in the other.
	/// </summary>
	[XmlRoot(ElementName = "FailureUrl")]
	public class FailureUrl: BaseEditModel
	{
        #region Private Member Vars
        private Parameter parameter;

        private string basePath;

        private string target;
        #endregion
        #region Properties
        [XmlElement(ElementName = "Parameter")]
        public Parameter Parameter
        {
            get
            {
                return parameter;
            }
            set
            {
                parameter = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "basePath")]
        public string BasePath
        {
            get
            {
                return basePath;
            }
            set
            {
                basePath = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
                PropertyChange();
            }
        }
        #endregion
    }
}
