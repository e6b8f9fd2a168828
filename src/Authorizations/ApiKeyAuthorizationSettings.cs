/*
 * Editable API key settings, serialized as XML with the key as an element and its placement as an
 * attribute. By default the key is empty and goes in the header. Setters go through
 * BaseEditModel.SetValue.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel;
using System.Xml.Serialization;


namespace Silver.Models.Authorizations
{
    [XmlRoot("ApiKeyAuthorizationSettings")]
    public class ApiKeyAuthorizationSettings : BaseEditModel
    {
        private string key = "";
        private ApiKeyPlacement placement = ApiKeyPlacement.Header;

        [XmlElement("Key")]
        public string Key
        {
            get => key;
            set => SetValue(ref key, value);
        }

        [XmlAttribute("Placement")]
        public ApiKeyPlacement Placement
        {
            get => placement;
            set => SetValue(ref placement, value);
        }
    }
}
