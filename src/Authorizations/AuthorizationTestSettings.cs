/*
 * Holds one endpoint, stored as an XML element, empty rather than null by default, with its setter
 * going through BaseEditModel.SetValue.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel;
using System.Xml.Serialization;


namespace Silver.Models.Authorizations
{
    [XmlRoot("AuthorizationTestSettings")]
    public class AuthorizationTestSettings : BaseEditModel
    {
        private string endpoint = "";

        [XmlElement("Endpoint")]
        public string Endpoint
        {
            get => endpoint;
            set => SetValue(ref endpoint, value);
        }
    }
}
