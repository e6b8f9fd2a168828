/*
 * Source-backed chart cell: it names a source type, a controller, lookup or OData URL, header
 * parameters and a source. Series and categories are string lists, and settings are one string.
 */
using Silver.Models.SilverModels;
using System.Collections.Generic;

namespace Silver.Models.Dashboard.Grid
{
    public class GridChartItem : GridSourceBaseItem
    {
        public override string LayoutTypeName => "Chart";

        public GridChartSourceTypes SourceType { get; set; }
        public string ControllerName { get; set; }
        public string LookupName { get; set; }
        public string OdataUrl { get; set; }

        public SilverParameters HeaderParameters { get; set; } = new SilverParameters();
        public string Source { get; set; }  
        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write ChartSeries and ChartCategories even
        /// when they hold default values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public List<string> ChartSeries { get; set; }
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public List<string> ChartCategories { get; set; }
        public string ChartSettings { get; set; }

    }
}
