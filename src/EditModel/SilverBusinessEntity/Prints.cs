/*
 * XML wrapper for a list of Print definitions that subscribes the base edit model to the list's
 * changes and to replacement of the whole list.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    [XmlRoot(ElementName = "Prints")]
    public class Prints : BaseEditModel
    {

        [XmlElement(ElementName = "Print")]
        public ObservableCollection<Print> Print
        {
            get => print;
            set
            {
                if (print != null)
                    print.CollectionChanged -= Property_CollectionChanged;
                print = value ?? new ObservableCollection<Print>();
                print.CollectionChanged +=  Property_CollectionChanged;
                AttachTrackerToCollection(print);
                MarkChanged();
            }
        }
        /// <summary>
        /// Starts null and no constructor fills it, so Print returns null until the setter runs;
        /// the setter then turns a null value into an empty list.
        /// </summary>
        private ObservableCollection<EditModel.SilverBusinessEntity.Print> print;
    }
}
