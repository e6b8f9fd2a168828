/*
 * Base for editable models that record when they are modified and share one change tracker across
 * a whole object graph. Derived setters call SetValue, which ignores equal values, hands the
 * shared tracker to a newly assigned child model and then calls MarkChanged. MarkChanged sets
 * IsChanged, notifies the tracker and raises OnPropertyChanged. AttachTracker, DetachTracker and
 * AcceptChanges recurse through GetChildren, which finds child models by reflection over public
 * properties and one level into collections. Collection setters subscribe to CollectionChanged, so
 * items added later also receive the tracker.
 */
using Newtonsoft.Json;
using Silver.Constants;
using Silver.Models.Actions;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Action = System.Action;

namespace Silver.Models.EditModel;

public class BaseEditModel : IBaseEditModel
{
    [JsonIgnore]
    [XmlIgnore]
    public string Id { get; set; } = Guid.NewGuid().ToString();

    [JsonIgnore]
    [XmlIgnore]
    public virtual bool IsChanged { get; private set; }

    [JsonIgnore]
    [XmlIgnore]
    public virtual bool IsSelected { get; set; }
    
    [JsonIgnore]
    [XmlIgnore]
    public IChangeTracker ChangeTracker { get; private set; }

    protected bool ShouldNotifyChange(object oldVal, object newVal)
    {
        // Static object.Equals: two nulls count as equal, and boxed values and strings compare by
        // value, so setting 5 over 5 or "a" over "a" reports no change.
        if (Equals(oldVal, newVal))
        {
            return false;
        }

        return true;
    }

    protected void MarkChanged()
    {
        IsChanged = true;
        ChangeTracker?.MarkChanged();
        // The empty property name means listeners learn that something changed but not what.
        OnPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
    }

    /// <summary>
    /// Raised on every change the model marks, without the property name.
    /// </summary>
    public event PropertyChangedEventHandler OnPropertyChanged;

    protected void PropertyChange()
    {
        MarkChanged();
    }

    protected void PropertyChange(string propertyName, object oldVal, object newVal)
    {
        if (!ShouldNotifyChange(oldVal, newVal))
        {
            return;
        }

        MarkChanged();
    }

    protected void SetValue<T>(ref T field, T value)
    {
        // Equal values return before any side effect, so re-assigning the same value neither marks
        // the model changed nor re-attaches the tracker.
        if (Equals(field, value))
        {
            return;
        }

        field = value;
        // A child model assigned after the tracker is attached joins the same tracker here; before
        // attachment, AttachTracker reaches it later through GetChildren.
        if (value is BaseEditModel childEditModel && ChangeTracker != null)
        {
            childEditModel.AttachTracker(ChangeTracker);
        }

        MarkChanged();
    }

    protected void SetAndTrack<T>(ref T field, T value)
    {
        SetValue(ref field, value);
    }

    protected void SetObservableCollection<T>(ref ObservableCollection<T> field, ObservableCollection<T> value, NotifyCollectionChangedEventHandler handler)
    {
        // Unsubscribing before subscribing keeps exactly one subscription even when the same
        // collection instance is passed in again, and this path marks the model changed even then.
        if (field != null) field.CollectionChanged -= handler;
        // Null becomes an empty collection, so the field is never null after this call.
        field = value ?? new ObservableCollection<T>();
        field.CollectionChanged += handler;
        AttachTrackerToCollection(field);
        MarkChanged();
    }

    protected void ObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        AttachNewItemsFromCollectionChangedEvent(e);
        MarkChanged();
    }

    public virtual void AttachTracker(IChangeTracker tracker, bool reset = false)
    {
        ChangeTracker = tracker;
        // The own tracker is set before recursing; children are called without reset, so Reset
        // runs once, on the top model, and needs a non-null tracker.
        foreach (var child in GetChildren())
        {
            child?.AttachTracker(tracker);
        }

        if (reset)
        {
            ChangeTracker.Reset();
        }
    }

    public virtual void DetachTracker()
    {
        foreach (var child in GetChildren())
        {
            child?.DetachTracker();
        }

        ChangeTracker = null;
    }

    public virtual void AcceptChanges()
    {
        IsChanged = false;
        // Each descendant also calls Reset on its tracker, so a shared tracker is reset once per
        // model that holds it.
        foreach (var child in GetChildren())
        {
            child?.AcceptChanges();
        }

        ChangeTracker?.Reset();
    }

    public void PropertyChanged()
    {
        MarkChanged();
    }

    protected virtual IEnumerable<BaseEditModel> GetChildren()
    {
        var type = GetType();
        // Property lists are cached per runtime type; the candidate filter below still runs on
        // every call, and a getter that throws only removes that property from the walk.
        var properties = ChildPropertyCache.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance));
        var candidates = properties.Where(IsChildCandidate).ToArray();

        foreach (var p in candidates)
        {
            object? value;
            try
            {
                value = p.GetValue(this);
            }
            catch
            {
                continue;
            }

            if (value is BaseEditModel single)
            {
                yield return single;
                continue;
            }

            if (value is IAction action && action is BaseEditModel actionBase)
            {
                yield return actionBase;
                continue;
            }

            if (value is IDoubleExitAction doubleExit && doubleExit is BaseEditModel doubleExitBase)
            {
                yield return doubleExitBase;
                continue;
            }

            // Strings are excluded because a string is an IEnumerable of char; only items directly
            // in the collection are checked, so models inside inner collections are not reached.
            if (value is IEnumerable enumerable && value is not string)
            {
                // materialize to avoid issues with enumerators that could mutate during enumeration
                object[] items;
                try
                {
                    items = enumerable.Cast<object>().ToArray();
                }
                catch
                {
                    continue;
                }

                foreach (var item in items)
                {
                    if (item is BaseEditModel baseItem)
                    {
                        yield return baseItem;
                        continue;
                    }

                    if (item is IAction itemAction && itemAction is BaseEditModel itemActionBase)
                    {
                        yield return itemActionBase;
                        continue;
                    }

                    if (item is IDoubleExitAction itemDoubleExit && itemDoubleExit is BaseEditModel itemDoubleExitBase)
                    {
                        yield return itemDoubleExitBase;
                    }
                }
            }
        }
    }

    private static readonly ConcurrentDictionary<Type, PropertyInfo[]> ChildPropertyCache = new ConcurrentDictionary<Type, PropertyInfo[]>();

    private static bool IsIgnored(PropertyInfo p)
    {
        // skip properties explicitly ignored by serializers so reflection and serialization agree
        var xmlIgnored = Attribute.IsDefined(p, typeof(XmlIgnoreAttribute));
        var jsonIgnored = Attribute.IsDefined(p, typeof(JsonIgnoreAttribute));
        var systemJsonIgnored = Attribute.IsDefined(p, typeof(System.Text.Json.Serialization.JsonIgnoreAttribute));

        return xmlIgnored || jsonIgnored || systemJsonIgnored;
    }

    private static bool IsActionProperty(PropertyInfo p)
    {
        return typeof(IAction).IsAssignableFrom(p.PropertyType) || typeof(IDoubleExitAction).IsAssignableFrom(p.PropertyType);
    }

    private static bool IsChildCandidate(PropertyInfo p)
    {
        if (!p.CanRead || p.GetIndexParameters().Length > 0)
        {
            return false;
        }

        var isAction = IsActionProperty(p);
        // Ignored properties are left out unless they are typed as actions. For example,
        // BaseEntityEditModel.BusinessEntities is skipped because it is ignored and not an action.
        if (IsIgnored(p) && !isAction)
        {
            return false;
        }

        // Any IEnumerable passes, so a string property such as Name is a candidate here and is
        // dropped only when its value is checked in GetChildren.
        return typeof(BaseEditModel).IsAssignableFrom(p.PropertyType)
               || isAction
               || typeof(IEnumerable).IsAssignableFrom(p.PropertyType);
    }

    private void AttachNewItemsFromCollectionChangedEvent(NotifyCollectionChangedEventArgs e)
    {
        // Only added items get the tracker; removed items keep theirs. Clear on an
        // ObservableCollection raises Reset with no NewItems, so nothing is attached then.
        if (e.NewItems == null || ChangeTracker == null)
        {
            return;
        }

        // materialize to avoid enumerating a collection that might be mutated externally
        object[] items;
        try
        {
            items = e.NewItems.Cast<object>().ToArray();
        }
        catch
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is BaseEditModel baseItem)
            {
                baseItem.AttachTracker(ChangeTracker);
            }
        }
    }
    
    public event Action RevalidateRequested;

    protected void NotifyRevalidate(string propertyName)
    {
        RevalidateRequested?.Invoke();
    }
    
    protected void AttachTrackerToCollection(IEnumerable collection)
    {
        // Without a tracker this does nothing; AttachTracker covers the items later through
        // GetChildren.
        if (collection == null || ChangeTracker == null) return;

        // materialize to avoid enumerating a collection that might be mutated externally
        object[] items;
        try
        {
            items = collection.Cast<object>().ToArray();
        }
        catch
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is BaseEditModel baseEditModel)
            {
                baseEditModel.AttachTracker(ChangeTracker);
            }
        }
    }

    /// <summary>
    /// Reports each model item's own changes as a change of this model.
    /// </summary>
    protected void ForwardItemChanges(IEnumerable items)
    {
        // Every item must be a BaseEditModel, or the foreach cast throws. Each call adds another
        // handler, so calling it twice for the same item marks this model twice per item change.
        foreach (BaseEditModel item in items)
        {
            item.OnPropertyChanged += (s, e) => PropertyChange();
        }
    }

    public void Property_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Same work as ObservableCollectionChanged, but public, so code outside the class
        // hierarchy can subscribe it as a CollectionChanged handler.
        AttachNewItemsFromCollectionChangedEvent(e);
        MarkChanged();
    }
}
