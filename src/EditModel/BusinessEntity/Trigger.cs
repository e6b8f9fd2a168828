/*
 * Describes a trigger element: its name, CRUD action, base path, controller and execution flags as
 * string attributes, plus optional EmailRecipients and ExtendedMethods child elements. The two
 * child objects are assigned through the base class's SetValue with the backing field passed by
 * ref. The string attributes, by contrast, are stored directly and then reported through
 * PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "Trigger")]
    public class Trigger : BaseEditModel
    {
        /// <summary>
        /// Both child objects are null on a new trigger, and a null child is left out of the
        /// written XML.
        /// </summary>
        private EmailRecipients? emailRecipients;
        private ExtendedMethods? extendedMethods;
        private string? name;
        private string? crudAction;
        /// <summary>
        /// sendEmail, executeAlways and doNotIgnore hold the attribute text as is. Nothing here
        /// converts them to booleans, so the code that reads them decides what they mean.
        /// </summary>
        private string? sendEmail;
        private string? executeAlways;
        private string? basePath;
        private string? businessController;
        private string? doNotIgnore;

        [XmlElement(ElementName = "EmailRecipients")]
        public EmailRecipients? EmailRecipients
        {
            get { return emailRecipients; }
            // Passing the field by ref lets SetValue assign it, so this class never writes
            // emailRecipients directly, and the stored value is whatever SetValue leaves in the
            // field.
            set { SetValue(ref emailRecipients, value); }
        }

        [XmlElement(ElementName = "ExtendedMethods")]
        public ExtendedMethods? ExtendedMethods
        {
            get { return extendedMethods; }
            set { SetValue(ref extendedMethods, value); }
        }

        [XmlAttribute(AttributeName = "name")]
        public string? Name
        {
            get { return name; }
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "crudAction")]
        public string? CrudAction
        {
            get { return crudAction; }
            set { crudAction = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "sendEmail")]
        public string? SendEmail
        {
            get { return sendEmail; }
            set { sendEmail = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "executeAlways")]
        public string? ExecuteAlways
        {
            get { return executeAlways; }
            set { executeAlways = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "basePath")]
        public string? BasePath
        {
            get { return basePath; }
            set { basePath = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "businessController")]
        public string? BusinessController
        {
            get { return businessController; }
            set { businessController = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "doNotIgnore")]
        public string? DoNotIgnore
        {
            get { return doNotIgnore; }
            set { doNotIgnore = value; PropertyChange(); }
        }
    }
}
