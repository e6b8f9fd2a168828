/*
 * Serializable navigation target whose Parameter list, basePath and target map to XML. Every
 * setter raises a property change, and item changes are forwarded through the Parameter setter.
 * Unlike the EditModel version, it has no default values and no parsing of parameter values.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;


namespace Silver.Models.EditModel.SilverBusinessEntity
{
    [XmlRoot(ElementName = "NavigateUrl")]
    public class NavigateUrl : BaseEditModel
    {
        private ObservableCollection<Parameter> parameter;

        /// <summary>
        /// Both start null, so attributes missing from the XML stay null.
        /// </summary>
        private string basePath;
        private string target;

        [XmlElement(ElementName = "Parameter")]
        public ObservableCollection<Parameter> Parameter
        {
            get { return parameter; }
            set
            {
                // Assigning null throws here; the field starts null, so Parameter is null until a
                // collection is assigned or deserialized. Items already in it are hooked too.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems != null && y.NewItems.Count > 0)
                    {

                        ForwardItemChanges(y.NewItems);
                    }

                };
                parameter = value;
                // Notifies only after the new collection is stored and hooked.
                PropertyChange();
            }
        }


        [XmlAttribute(AttributeName = "basePath")]
        public string BasePath
        {
            get { return basePath; }
            set { basePath = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get
            { return target; }
            set
            {
                target = value;
                PropertyChange();
            }
        }
    }
}
