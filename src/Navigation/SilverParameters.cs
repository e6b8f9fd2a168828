/*
 * Keeps an observable list of SilverParameter items, serialized as repeated Parameter elements
 * under a NavigationParameters root. Assigning the list hooks its change event, so every addition
 * or removal raises this object's PropertyChange.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Silver.Models.EditModel;

namespace Silver.Models.Navigation;



[XmlRoot(ElementName = "NavigationParameters")]
[XmlType("NavigationSilverParameters")]
public class SilverParameters: BaseEditModel
{
    /// <summary>
    /// Goes through the setter so the starting empty collection is hooked like any later one.
    /// </summary>
    public SilverParameters()
    {
        Parameters = new ObservableCollection<SilverParameter>();
    }
    
    private ObservableCollection<SilverParameter>? parameters;

    [XmlElement(ElementName = "Parameter")]
    public ObservableCollection<SilverParameter>? Parameters
    {
        get
        {
            return parameters;
        }
        set
        {
            // Items already inside the assigned collection and items added later report their
            // edits; a null value throws here.
            ForwardItemChanges(value!);
            value!.CollectionChanged += (x, y) =>
            {
                // Removals and resets carry no new items, so only additions are forwarded, while
                // every change still raises PropertyChange.
                if(y.NewItems!=null&&y.NewItems.Count>0)
                {
                    ForwardItemChanges(y.NewItems);
                }
                PropertyChange();
            };
            parameters = value;
        }
    }
}
