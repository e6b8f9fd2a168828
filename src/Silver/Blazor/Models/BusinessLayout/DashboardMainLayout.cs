/*
 * Holds the settings of one dashboard grid layout: cell spacing, aspect ratio, column count,
 * breakpoint width, grid-line flag, owning entity name, layout name and the panel list. Each
 * setter stores its value and then calls the inherited PropertyChange. The panel list setter also
 * passes items through ForwardItemChanges.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Silver.Models.EditModel;

namespace Silver.Blazor.Models.BusinessLayout;

public class DashboardMainLayout : BaseEditModel
{
    private string businessEntity;
    private string layoutName;
    private ObservableCollection<SilverPanelModel> panels;
    public Guid Id { get; set; }
    /// <summary>
    /// These initializers supply the real starting values; the DefaultValue attributes below only
    /// describe them as metadata and assign nothing, so keep both in step.
    /// </summary>
    private int cellSpacingWidth = 10;
    private int cellSpacingHeight = 10;
    private int cellAspectRatio = 1;
    private int columns = 12;
    private int mediaQuery = 700;
    private bool showGridLines = true;


    public DashboardMainLayout()
    {
        Id = Guid.NewGuid();
        // Assigned through the property rather than the field so that the add handler is attached
        // from construction on.
        Panels = new ObservableCollection<SilverPanelModel>();
    }

    [DefaultValue(10)]
    public int CellSpacingWidth
    {
        get => cellSpacingWidth;
        set
        {
            // There is no equality check, so assigning the current value still calls
            // PropertyChange.
            cellSpacingWidth = value;
            PropertyChange();
        }
    }

    [DefaultValue(10)]
    public int CellSpacingHeight
    {
        get => cellSpacingHeight;
        set
        {
            cellSpacingHeight = value;
            PropertyChange();
        }
    }

    [DefaultValue(1)]
    public int CellAspectRatio
    {
        get => cellAspectRatio;
        set
        {
            cellAspectRatio = value;
            PropertyChange();
        }
    }

    [DefaultValue(12)]
    public int Columns
    {
        get => columns;
        set
        {
            columns = value;
            PropertyChange();
        }
    }

    [DefaultValue(true)]
    public bool ShowGridLines
    {
        get => showGridLines;
        set
        {
            showGridLines = value;
            PropertyChange();
        }
    }

    [DefaultValue(700)]
    public int MediaQuery
    {
        get => mediaQuery;
        set
        {
            mediaQuery = value;
            PropertyChange();
        }
    }

    public string BusinessEntity
    {
        get => businessEntity;
        set
        {
            businessEntity = value;
            PropertyChange();
        }
    }

    public string LayoutName
    {
        get => layoutName;
        set
        {
            layoutName = value;
            PropertyChange();
        }
    }

    public ObservableCollection<SilverPanelModel> Panels
    {
        get => panels;
        set
        {
            // Items already in the assigned collection and items added later are hooked; items
            // later removed keep their prior state.
            ForwardItemChanges(value.OfType<BaseEditModel>());
            // Only events that carry NewItems are acted on; removals and resets pass through
            // without any call.
            value.CollectionChanged += (x, y) =>
            {
                if (y.NewItems?.Count > 0)
                    ForwardItemChanges(y.NewItems.OfType<BaseEditModel>());
            };
            // The field is written last, so a null value, which throws in OfType first, leaves the
            // previous collection in place.
            panels = value;
        }
    }
}
