using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel;

[XmlRoot(ElementName="Select")]
public class Select: BaseEditModel {
    private  ObservableCollection<Append> appends;

    public Select()
    {
        Appends = new ObservableCollection<Append>();
    }

    [XmlElement(ElementName="Append")]
    public ObservableCollection<Append> Appends {
        get => appends; 
        set {
            if (appends != null) appends.CollectionChanged -= Property_CollectionChanged;
            appends = value ?? new ObservableCollection<Append>();
            appends.CollectionChanged += Property_CollectionChanged;
            // The tracker is attached to the items after the handler is hooked up, so edits inside
            // each Append also mark this Select as changed.
            AttachTrackerToCollection(appends);
            MarkChanged();
        }
        
    }

    /// <summary>
    /// XmlSerializer only honors ShouldSerialize{Property} methods, so a method named just
    /// ShouldSerialize is not consulted by it.
    /// </summary>
    public bool ShouldSerialize()
    {     
        return appends != null && appends.Count >0; 
    }

}

[XmlRoot(ElementName="Where")]
public class Where : BaseEditModel {
    private  ObservableCollection<Append> appends;

    public Where()
    {
        Appends = new ObservableCollection<Append>();
    }

    [XmlElement(ElementName="Append")]
    public ObservableCollection<Append> Appends {
        get => appends; 
        set {
            if (appends != null) appends.CollectionChanged -= Property_CollectionChanged;
            appends = value ?? new ObservableCollection<Append>();
            appends.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(appends);
            MarkChanged();
        }
    }

    public bool ShouldSerialize()
    {
        return appends != null && appends.Count >0; 
    }

}


[XmlRoot(ElementName="OrderBy")]
public class OrderBy : BaseEditModel {
    /// <summary>
    /// Replaced through the setter by the constructor, as in Select and Where, so the handler and
    /// tracker are hooked up from the start.
    /// </summary>
    private ObservableCollection<Append> appends = new  ObservableCollection<Append>();

    public OrderBy()
    {
        Appends = new ObservableCollection<Append>();
    }

    [XmlElement(ElementName="Append")]
    public ObservableCollection<Append> Appends {
        get => appends ;
        set {
            if (appends != null) appends.CollectionChanged -= Property_CollectionChanged;
            appends = value ?? new ObservableCollection<Append>();
            appends.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(appends);
            MarkChanged();
        }
    }

    public bool ShouldSerialize()
    {
        return appends != null && appends.Count >0; 
    }

    /// <summary>
    /// This is a getter with side effects: every call drops the entries whose PropertyName is
    /// blank. For example, entries "Name", " " and null leave just "Name".
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public bool AppendsSpecified{
        get{
           if (appends==null)
           {
                return false; 
           }
           else{
                 var newOrders = new ObservableCollection<Append>();
                foreach (var order in appends)
                {
                    if (order.PropertyName !=null  && order.PropertyName.Trim() != "")
                    {
                         newOrders.Add(order);
                    }   
                }
                // Only a list that lost entries is replaced, through the setter, so the handler
                // and tracker stay hooked.
                if (newOrders.Count != appends.Count) Appends = newOrders;
                if (appends.Count ==0)
                {
                    return false; 
                }


                return true;
           }
        }
    }

}


[XmlRoot(ElementName="Append")]
public class Append : BaseEditModel
{
    private string propertyName ;

    private string propertyValue ;

    private string dataType ;

    private string @operator ;

    private string inValues ;

    private string inLookUp ;

    private string direction;

    /// <summary>
    /// Gets or sets the name of the property based on the Component ui:xml that is defined in xmlns:var="view.xml" that the current Operation  (append) is supposed to use as a filter to build the query
    /// since properties support deep-level query capabilities you can use two dots to define inner object properties. 
    /// if your &lt;Property&gt; has a kid inside you need to use the structure {kid's parent property}.{kid property}  in order to pass it successfully.
    ///  This value combined with: propertyValue, dataType, and operator will be used to build a query
    /// </summary>
    [XmlAttribute(AttributeName="propertyName")]
    public string PropertyName {
        get{
            return propertyName;
        }
        set{
            // The change is checked against the old value before the field is overwritten, so the
            // notification fires only when the value really changes.
            if (ShouldNotifyChange(propertyName,value))
            {
                  PropertyChange();
            }
            propertyName = value;
        }
    }


    /// <summary>
    /// Gets or sets the name of the variable that is defined in xmlns:var="view.xml" which will be used as the value that this append is used to filter  
    /// This value combined with: propertyName, dataType and operator will be used to build a query
    /// </summary>
    [XmlAttribute(AttributeName="propertyValue")]
    public string PropertyValue {
      get{
        return propertyValue;
      }
      set{
        // PropertyValue, InValues, InLookUp and Direction notify on every assignment, even when
        // the value is unchanged.
        propertyValue = value;
        PropertyChange();
      }
    }

    [XmlAttribute(AttributeName="dataType")]
    public string DataType {
        get {
            return dataType;
        }
        set {
            if (ShouldNotifyChange(dataType,value))
            {
                  PropertyChange();
            }
            dataType = value;
        }
    }

    [XmlAttribute(AttributeName="operator")]
    public string Operator {
        get {
            return @operator;
        }
        set {
            if (ShouldNotifyChange(@operator,value))
            {
                  PropertyChange();
            }
            @operator = value;
        }
    }

    [XmlAttribute(AttributeName="inValues")]
    public string InValues {
        get {
            return inValues;
        }
        set {
            inValues = value;
            PropertyChange();
        }
    }


    [XmlAttribute(AttributeName="inLookUp")]
    public string InLookUp {
        get  => inLookUp;
        set {
            inLookUp = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName="direction")]
    public string Direction {
        get  => direction;
        set{
            direction = value;
            PropertyChange(); 
        }
    }


}
