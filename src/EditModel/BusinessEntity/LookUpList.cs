/*
 * Holds the columns of a lookup as repeated ListColumn elements, plus a description attribute. The
 * collection setter is handled by SetObservableCollection, which is given
 * Property_CollectionChanged as the handler.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "LookUpList")]
    public class LookUpList : BaseEditModel
    {
        private ObservableCollection<ListColumn> listColumn;
        [XmlElement(ElementName = "ListColumn")]
        public ObservableCollection<ListColumn> ListColumn { get => listColumn; set => this.SetObservableCollection(ref listColumn, value, Property_CollectionChanged); }

        private string description;
        [XmlAttribute(AttributeName = "description")]
        public string Description
        {
            get => description;
            set
            {
                description = value;
                PropertyChange();
            }
        }
    }
}
