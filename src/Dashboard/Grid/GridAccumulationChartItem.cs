/*
 * Holds the settings of one accumulation chart tile in a dashboard grid, building on
 * GridSourceBaseItem; it has no logic, so every value set here is read elsewhere unchanged.
 */
using Silver.Models.Dashboard.Grid;

namespace Silver.Models.Dashboard.Grid
{
    public class GridAccumulationChartItem : GridSourceBaseItem
    {

        public override string LayoutTypeName => "Accumulation Chart";

        public AccumulationChartTypes ChartType { get; set; }
        public string Source { get; set; }
        public string TitleColumn { get; set; }
        public string ValueColumn { get; set; }
        public string LabelColumn { get; set; }
        public AccumulationLabelPosition LabelPosition { get; set; } = AccumulationLabelPosition.Inside;
        public int StartAngle { get; set; } = 0;
        /// <summary>
        /// Defaults give a full circle: StartAngle 0 to EndAngle 360, with a GapRatio of 0 and
        /// labels placed Inside.
        /// </summary>
        public int EndAngle { get; set; } = 360;
        public double GapRatio { get; set; } = 0;
        public bool ShowLabel { get; set; }
        public bool EnableRotation { get; set; }
        public bool TextWrap { get; set; }
        public bool EnableSmartLabels { get; set; }
        public bool EnableAnimation { get; set; }
        public bool ShowLegends { get; set; }
        public int InnerRadius { get; set; }
        public bool EnableBorderOnMouseMove { get; set; }
        public string Format { get; set; }
    }
}
