/*
 * XML edit model for one method reference with only a name attribute, which defaults to an empty
 * string and reports its old and new values before being stored.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Method")]
    public class Method : BaseEditModel
    {
        private string name = "";


        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set
            {
                PropertyChange(nameof(name), name, value);
                name = value;
            }
        }
    }
}
