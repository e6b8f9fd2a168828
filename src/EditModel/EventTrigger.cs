/*
 * Models an event trigger: a subscriber (only Property exists) whose trigger event (only
 * ValueChange) causes an action on a target, guarded by a collection of constraints and carrying a
 * dynamic value or a method-call action. Most setters assign their field and call PropertyChange,
 * while MethodValue goes through SetValue. The Condition and EventTrigger collections are
 * re-hooked on every assignment, so item changes keep reaching the change tracking. EventTriggers
 * holds the list of triggers as repeated EventTrigger elements.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using Silver.Models.EditModel.CopyAction;
using ConstraintsEditModel = Silver.Models.EditModel.CopyAction.ConstraintsEditModel;
using Silver.Models.Actions;


namespace Silver.Models.EditModel; 


/// <summary>
/// The Trigger class represents an EventTrigger that is listening on changes on a specific Proprty or an input Element
/// </summary>
[XmlRoot(ElementName="Trigger")]
#pragma warning disable IDE1006
public class EventTrigger :BaseEditModel
#pragma warning restore IDE1006
{
    private string subscriberName ; 

    private string targetName ; 
    private TriggerEventTypes triggerEventType ; 

    private EventTriggerActionType actionType ; 
    /// <summary>
    /// Nothing initializes this field and the constructor is empty, so Condition returns null until
    /// its setter runs.
    /// </summary>
    private ObservableCollection<ConstraintsEditModel> condition ;


    private string dynamicValue ;

    private MethodCallerAction methodValue;
 

  /// <summary>
  /// Gets or set the Unique identifier for thins current EventTrigger Object
  /// </summary>
  [XmlAttribute(AttributeName="triggerId")]
  public string TriggerId { get; set; } = System.Guid.NewGuid().ToString();

  [XmlAttribute(AttributeName="subscriberType")]
  public SubscribersType SubscriberType { get => subscriberType;
  // These setters assign and then call PropertyChange with no comparison, so assigning an equal
  // value still reports a change.
  set { subscriberType = value ; PropertyChange();}
  }

    [XmlAttribute(AttributeName="subscriberName")]
    public string SubscriberName {
        get => subscriberName;
        set { subscriberName = value ; PropertyChange();}
    }

    /// <summary>
    /// Serialized as triggerEvent, while TriggerEventType uses triggerEventType. XmlSerializer
    /// writes the enum member name, for example UpdateUi.
    /// </summary>
    [XmlAttribute(AttributeName="triggerEvent")]
    public EventTriggerActionType ActionType {
        set { actionType = value ; PropertyChange();}
        get => actionType ;
    }

    [XmlAttribute(AttributeName="valueType")]
    public string ValueType {
        get => valueType;
        set { valueType = value ; PropertyChange();} 
    }

    [XmlAttribute(AttributeName="dynamicValue")]
    public string DynamicValue {
        get => dynamicValue;
        set { dynamicValue = value ; PropertyChange();} 
    }

    [XmlElement(ElementName="MethodValue")]
    public MethodCallerAction MethodValue {
        get => methodValue; 
        // Unlike its neighbours, this setter goes through SetValue instead of assigning and
        // calling PropertyChange.
        set => SetValue(ref methodValue, value);
    }

    [XmlAttribute(AttributeName="triggerEventType")]
    public TriggerEventTypes TriggerEventType {
        set { triggerEventType = value ; PropertyChange();}
        get => triggerEventType ;
    }


    /// <summary>
    /// Field initializers run before the constructor body wherever the field is declared, so
    /// SubscriberType starts as Property.
    /// </summary>
    private SubscribersType subscriberType = SubscribersType.Property;
    
    [XmlAttribute(AttributeName="targetName")]
    public string TargetName {
        get => targetName;
        set { targetName = value ; PropertyChange();}
    }


    [XmlAttribute(AttributeName="triggerTargetType")]
    public TriggerTargetTypes TriggerTargetType {
        get => triggerTargetType;
        set { triggerTargetType = value ; PropertyChange();}
    }

    [XmlElement(ElementName="Condition")]
    public ObservableCollection<ConstraintsEditModel> Condition {
        get{
            return condition;
        }
        set {
            // Detaches the handler from the old collection first, so that collection no longer
            // marks this trigger as changed.
            if (condition!=null) this.condition.CollectionChanged -= Property_CollectionChanged;
            // A null value becomes an empty collection, so the handler is always attached to a
            // real instance.
            condition = value??  new ObservableCollection<ConstraintsEditModel>();
            condition.CollectionChanged+=Property_CollectionChanged;
            // Gives the new items to the tracker before MarkChanged records the swap itself.
            AttachTrackerToCollection(condition);
            MarkChanged();
        }
    }

    /// <summary>
    /// A new trigger reports the value type "dynamic" until it is set.
    /// </summary>
    private string valueType = "dynamic" ;
    public TriggerTargetTypes triggerTargetType = TriggerTargetTypes.Property;
    public EventTrigger()
    {
    }

    public enum SubscribersType
    {
        Property = 0, 
    }
    public enum TriggerTargetTypes
    {
        Property = 0
    }

    /// < summary >
    /// If the event is triggered this enum will define what type of event this will be
    /// </ summary >
    public enum TriggerEventTypes
    {
        /// < summary >
        /// Indicates that the target has changes that foced the event
        /// </ summary >
        ValueChange = 0
    }
    public enum EventTriggerActionType
    {
        UpdateValue = 0,
        UpdateUi = 1,
        SetValueNull = 2,
        SetValueDefault = 3
    }
}

[XmlRoot(ElementName="EventTriggers")]
public class EventTriggers : BaseEditModel {
    private ObservableCollection < EventTrigger > eventTrigger;
    /// <summary>
    /// Assigning through the property gives the first list its handler and tracker. Without this,
    /// EventTrigger would return null.
    /// </summary>
    public EventTriggers()
    {
        this.EventTrigger =  new ObservableCollection<EventTrigger>();
    }

    /// < summary >
    /// Gets or sets the Event Handler settings per SubscriberName
    /// This InputElements or Properties are refered to in the BusinessObject. XML Meta-Data file
    /// </ summary >
    [XmlElement(ElementName = "EventTrigger")]
    public ObservableCollection < EventTrigger > EventTrigger {
        get => eventTrigger;
        set {
        // Follows the same unhook, null-to-empty, rehook and track order as Condition in
        // EventTrigger.
        if (this.eventTrigger != null) this.eventTrigger.CollectionChanged -= Property_CollectionChanged;
        this.eventTrigger = value ?? new ObservableCollection < EventTrigger > ();
        this.eventTrigger.CollectionChanged +=Property_CollectionChanged;
         AttachTrackerToCollection(this.eventTrigger);
         MarkChanged();
        }
    }
}
