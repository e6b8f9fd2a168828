/*
 * Holds a solution's configuration collections (actions, business entity cards, grid layouts,
 * dashboard layouts and custom stylings) plus a building model, wiring each into the change
 * tracking of BaseEditModel. Each collection setter unhooks the old collection's CollectionChanged
 * handler, replaces null with an empty collection, hooks the new one, calls
 * AttachTrackerToCollection and then MarkChanged. The constructor runs every setter once, so no
 * collection is null after construction. Building goes through the inherited SetValue instead.
 */
using System.Collections.ObjectModel;
using Silver.Models.Actions;
using Silver.Models.Dashboard.Grid;
using Silver.Models.EditModel;
using Silver.Models.EditModel.Buildings;
using Silver.Models.Template;

namespace Silver.Models;

public class SolutionConfigurations : BaseEditModel
{
    private ObservableCollection<IAction> actions;
    private ObservableCollection<BeCard>? businessEntityCards;
    private BuildingEditModel building;
    private ObservableCollection<GridLayoutModel> businessEntityGridLayouts;
    private ObservableCollection<GridLayoutModel> userDashboardLayouts;
    private ObservableCollection<CustomStylingModel> customStylings;

    public SolutionConfigurations()
    {
        // Assigning through the setters rather than the fields attaches the handlers and trackers;
        // each assignment also calls MarkChanged during construction.
        Actions = new ObservableCollection<IAction>();
        BusinessEntityCards = new ObservableCollection<BeCard>();
        Building = new BuildingEditModel();
        BusinessEntityGridLayouts = new ObservableCollection<GridLayoutModel>();
        UserDashboardLayouts = new ObservableCollection<GridLayoutModel>();
        CustomStylings = new ObservableCollection<CustomStylingModel>();
    }

    public ObservableCollection<BeCard>? BusinessEntityCards
    {
        get => businessEntityCards;
        set
        {
            // Detaching first stops a replaced collection from still raising
            // Property_CollectionChanged on this model.
            if (businessEntityCards != null)
                businessEntityCards.CollectionChanged -= Property_CollectionChanged;

            // Despite the nullable type, the getter never returns null once the constructor has
            // run, because a null assignment becomes an empty collection.
            businessEntityCards = value ?? new ObservableCollection<BeCard>();
            businessEntityCards.CollectionChanged += Property_CollectionChanged;

            // The tracker is attached only after the handler is hooked, the same order used by the
            // other collection setters.
            AttachTrackerToCollection(businessEntityCards);

            MarkChanged();
        }
    }

    public ObservableCollection<IAction> Actions
    {
        get => actions;
        set
        {
            if (actions != null)
                actions.CollectionChanged -= Property_CollectionChanged;

            actions = value ?? new ObservableCollection<IAction>();
            actions.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(actions);
            MarkChanged();
        }
    }

    public ObservableCollection<GridLayoutModel> BusinessEntityGridLayouts
    {
        get => businessEntityGridLayouts;
        set
        {
            if (businessEntityGridLayouts != null)
                businessEntityGridLayouts.CollectionChanged -= Property_CollectionChanged;

            businessEntityGridLayouts = value ?? new ObservableCollection<GridLayoutModel>();
            businessEntityGridLayouts.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(businessEntityGridLayouts);
            MarkChanged();
        }
    }

    public ObservableCollection<GridLayoutModel> UserDashboardLayouts
    {
        get => userDashboardLayouts;
        set
        {
            if (userDashboardLayouts != null)
                userDashboardLayouts.CollectionChanged -= Property_CollectionChanged;

            userDashboardLayouts = value ?? new ObservableCollection<GridLayoutModel>();
            userDashboardLayouts.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(userDashboardLayouts);
            MarkChanged();
        }
    }

    public ObservableCollection<CustomStylingModel> CustomStylings
    {
        get => customStylings;
        set
        {
            if (customStylings != null)
                customStylings.CollectionChanged -= Property_CollectionChanged;

            customStylings = value ?? new ObservableCollection<CustomStylingModel>();
            customStylings.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(customStylings);
            MarkChanged();
        }
    }

    public BuildingEditModel Building
    {
        get => building;
        set {
            // Building is a single model rather than a collection, so it has no CollectionChanged
            // wiring.
            SetValue(ref building, value);
        }
    }
}
