/*
 * Holds the settings for an accumulation chart, either a pie or a pyramid, as plain settable
 * properties with no checks. Left untouched, they describe a pie with labels inside, a full sweep
 * from 0 to 360 degrees and no gap ratio.
 */
namespace Silver.Models.Charts
{
    public class AccumulationChartModel
    {
        public AccumulationChartType Type { get; set; } = AccumulationChartType.Pie;
        public string? LookupName { get; set; }
        public string? Name { get; set; }
        public string? XColumnName { get; set; }
        public string? YColumnName { get; set; }
        public double GroupTo { get; set; }
        public string? XLabel { get; set; }
        public string? YLabel { get; set; }
        public bool ShowLabel { get; set; }
        public AccumulationLabelPosition LabelPosition { get; set; } = AccumulationLabelPosition.Inside;
        public bool EnableRotation { get; set; }
        public bool TextWrap { get; set; }
        public bool EnableSmartLabels { get; set; }
        public bool EnableAnimation { get; set; }
        public bool ShowLegends { get; set; }
        /// <summary>
        /// Start 0 and end 360 together span a full circle by default.
        /// </summary>
        public int StartAngle { get; set; } = 0;
        public int EndAngle { get; set; } = 360;
        public int InnerRadius { get; set; }
        public int BorderRadius { get; set; }
        public double GapRatio { get; set; } = 0;
        public bool EnableBorderOnMouseMove { get; set; }
    }

    /// <summary>
    /// Pie is the first member, value 0, so it is also what default(AccumulationChartType) gives.
    /// </summary>
    public enum AccumulationChartType
    {
        Pie,
        Pyramid
    }

    public enum AccumulationLabelPosition
    {
        Inside,
        Outside,
        Curved,
        ToolTip
    }
}
