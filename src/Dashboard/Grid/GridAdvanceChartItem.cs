/*
 * Data model for an advanced chart dashboard cell. It names its data (source type plus controller,
 * lookup or OData URL and header parameters) and visual settings, and nested classes describe
 * axes, series, data labels and legend. Each DefaultValue attribute matches its initializer. A
 * serializer that omits default values would drop a value equal to the attribute and restore the
 * initializer on load, so the two must change together.
 */
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Silver.Models.Dashboard.Grid
{
    public class GridAdvanceChartItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Advance Chart";

        public GridChartSourceTypes SourceType { get; set; }
        public string ControllerName { get; set; }
        public string LookupName { get; set; }
        public string OdataUrl { get; set; }

        public SilverParameters HeaderParameters { get; set; } = new SilverParameters();
        public string ChartTitle { get; set; } = "";
        [DefaultValue(true)]
        public bool EnableAnimation { get; set; } = true;
        [DefaultValue("#fff")]
        public string Background { get; set; } = "#fff";
        [DefaultValue("")]
        public string BackgroundImg { get; set; } = "";  
        public ChartAxis AxisX { get; set; } = new ChartAxis();
        /// <summary>
        /// Unlike AxisX, AxisY has no initializer and is null on a new item.
        /// </summary>
        public ChartAxis AxisY { get; set; }
        /// <summary>
        /// Null until assigned, as are Palletes and Legend.
        /// </summary>
        public List<ChartSerie> ChartSeries { get; set; }

        public string[] Palletes { get; set; }
        [DefaultValue("None")]
        public string SelectionMode { get; set; } = "None";
        [DefaultValue(false)]
        public bool AllowMultiSelect { get; set; } = false;

        [DefaultValue(true)]
        public bool ShowLegend { get; set; } = true;
        public ChartLegend Legend { get; set; }
        [DefaultValue("")]
        public string CustomCss { get; set; } = "";

    }

    public class ChartAxis
    {
        [DefaultValue("Category")]
        public string ValueType { get; set; } = "Category";
    }
    public class ChartSerie
    {
        public string? DisplayName { get; set; }
        public string Name { get; set; } = "";
        public string? Source { get; set; }
        public string? XValue { get; set; }
        public string? YValue { get; set; }
        /// <summary>
        /// Has no DefaultValue attribute, so serializers that skip defaults by attribute still
        /// write it.
        /// </summary>
        public bool ShowDataLabel { get; set; } = false;
        public string ChartType { get; set; }
        [DefaultValue("Circle")]
        public string LegendShape { get; set; } = "Circle";
        public DataLabel Label { get; set; }
    }
    public class DataLabel
    {
        public string ColumnLabel { get; set; }
        /// <summary>
        /// Defaults to true but carries no DefaultValue attribute, unlike Alignment and Position.
        /// </summary>
        public bool Visible { get; set; } = true;
        [DefaultValue("Center")]
        public string Alignment { get; set; } = "Center";
        [DefaultValue("Bottom")]
        public string Position { get; set; } = "Bottom";
        public string Format { get; set; }
    }
    public class ChartLegend
    {
        public string ColumnLabel { get; set; }
        public bool Visible { get; set; } = true;
        [DefaultValue("Center")]
        public string Alignment { get; set; } = "Center";
        [DefaultValue("Bottom")]
        public string Position { get; set; } = "Bottom";
    }
}
