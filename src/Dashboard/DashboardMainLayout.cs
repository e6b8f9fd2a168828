/*
 * Holds a dashboard grid layout's settings (cell spacing, cell aspect ratio, column count, a
 * media-query width, grid-line visibility), its business entity and name, and its panels. Every
 * settings setter stores the value and then calls the inherited PropertyChange. The Panels setter
 * passes the collection to ForwardItemChanges and subscribes to it, so panels added later are
 * forwarded too. The constructor goes through that setter with an empty collection.
 */
using Silver.Models.EditModel;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Silver.Models.Dashboard;


namespace Silver.Models.Dashboard
{
    public class DashboardMainLayout : BaseEditModel
    {
        /// <summary>
        /// Reads and writes the inherited Id, so this property and the base one share a single
        /// stored value.
        /// </summary>
        public string Id {get => base.Id; set => base.Id = value; }
        public DashboardMainLayout()
        {
            Id = Guid.NewGuid().ToString();
            // Assigned through the property, not the field, so the collection is subscribed from
            // the start; panels added to it later would otherwise not be forwarded.
            Panels = new ObservableCollection<SilverPanelModel>();
        }


        /// <summary>
        /// These initial values mirror the DefaultValue attributes below; the attributes set
        /// nothing themselves, so both must be changed together.
        /// </summary>
        private int cellSpacingWidth = 10;
        private int cellSpacingHeight = 10;
        private double cellAspectRatio = 1;
        private int columns = 12;
        private int mediaQuery = 700;
        private bool showGridLines = true;



        [DefaultValue(10)]
        public int CellSpacingWidth
        {
            get => cellSpacingWidth;
            set
            {
                cellSpacingWidth = value;
                // Called with no comparison to the old value, so assigning the same number still
                // raises a change; every setter in this class works this way.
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
        public double CellAspectRatio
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



        private string businessEntity;
        public string BusinessEntity
        {
            get => businessEntity;
            set
            {
                businessEntity = value;
                PropertyChange();
            }
        }

        private string layoutName;
        public string LayoutName
        {
            get => layoutName;
            set
            {
                layoutName = value;
                PropertyChange();
            }
        }



        private ObservableCollection<SilverPanelModel> panels;
        public ObservableCollection<SilverPanelModel> Panels
        {
            get
            {
                return panels;

            }
            set
            {
                // Panels already in a collection passed in and items added later are subscribed;
                // removed panels keep their handler.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    // NewItems is null for Remove and Reset, so the comparison is false and those
                    // changes are ignored.
                    if (y.NewItems?.Count > 0)
                    {
                        // Every added item must derive from BaseEditModel, otherwise the cast
                        // throws while the collection raises its event.
                        // Any edit inside a panel is reported as a change of the whole layout.
                        ForwardItemChanges(y.NewItems);
                    }
                };
                // Stored only after both steps; a null value fails at the subscription at the
                // latest, so this setter never stores null.
                panels = value;
            }
        }
 

        
    }
}
