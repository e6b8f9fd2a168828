/*
 * Variable metadata that also carries a parameter value, written to XML only when
 * ParameterSpecified finds a value. It also exposes the inherited ID as an id attribute, which the
 * base class leaves out of XML.
 */
using Newtonsoft.Json;
using Silver.Models.SilverModels;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class ActionVariableDynamicMeta : ActionVariableMeta
    {
        public ActionVariableDynamicMeta()
        {
        }

        public ActionVariableDynamicMeta(IAction action) : base(action)
        {
        }

        public SilverParameter Parameter { get; set; } = new SilverParameter();

        [XmlAttribute(AttributeName = "id")]
        public new string ID
        {
            get => base.ID;
            set => base.ID = value;
        }

        public bool ParameterSpecified => Parameter?.Value != null;
    }
}
