/*
 * Describes a CSS grid layout: column and row track lists, gaps, placed items, a business entity
 * and visibility settings. GetColumnGridTemplate and GetRowGridTemplate build grid-template
 * strings from each track's GetSizing and compress identical tracks into repeat().
 */
using Silver.Models.Actions;
using Silver.Models.EditModel;
using Silver.Models.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Silver.Models.Dashboard.Grid
{
    public class GridLayoutModel : BaseComponentEditModel
    {
        /// <summary>
        /// Reads and writes base.Id, so both names share one storage.
        /// </summary>
        public new string Id { get => base.Id; set => base.Id = value; }

        public List<IGridTemplateModel> Columns { get; set; } = new List<IGridTemplateModel>();
        public List<IGridTemplateModel> Rows { get; set; } = new List<IGridTemplateModel>();
        public Template.Sizing ColumnsGap { get; set; }
        public Template.Sizing RowGaps { get; set; }
        public List<IGridBaseLayoutItem> LayoutItems { get; set; } = new List<IGridBaseLayoutItem>();

        private string businessEntity;
        /// <summary>
        /// The setter raises PropertyChange on every assignment, even an unchanged one; plain
        /// auto-properties such as Visible raise nothing.
        /// </summary>
        public string BusinessEntity { get => businessEntity; set { businessEntity = value; PropertyChange(); } }

        public string Visible { get; set; }

        public MethodCallerAction VisibleMethodAction { get; set; }

        /// <summary>
        /// Three columns of "1fr" join to "1fr 1fr 1fr". Removing "1fr" leaves nothing, so the
        /// result is "repeat(3,1fr)". Columns "1fr 2fr" leave "2fr" and come back joined.
        /// </summary>
        public string GetColumnGridTemplate()
        {
            if(Columns.Count > 0)
            {
                var firstSize = this.Columns.FirstOrDefault().GetSizing();
                var result =string.Join(" ", this.Columns.Select(c => c.GetSizing()));
                var sizingRemoved = result.Replace(firstSize, "").Trim();
                if (sizingRemoved.Length == 0)
                    return $"repeat({this.Columns.Count},{firstSize})";
                return result;
            }
            // An empty column list gives an empty template string.
            return "";
        }
        /// <summary>
        /// Rows follow the same rule as columns: "auto auto" becomes "repeat(2,auto)".
        /// </summary>
        public string GetRowGridTemplate()
        {
            if (Rows.Count > 0)
            {
                var firstSize = this.Rows.FirstOrDefault().GetSizing();
                var result = string.Join(" ", this.Rows.Select(c => c.GetSizing()));
                var sizingRemoved = result.Replace(firstSize, "").Trim();
                if (sizingRemoved.Length == 0)
                    return $"repeat({this.Rows.Count},{firstSize})";
                return result;
            }
            return "";
        }

        private string layoutName;

        public string LayoutName { get => layoutName; set { layoutName = value; PropertyChange(); } } 

        /// <summary>
        /// Defaults to true, matching the DefaultValue attribute.
        /// </summary>
        private bool showGridLines = true;
        [DefaultValue(true)]
        public bool ShowGridLines { get => showGridLines; set { showGridLines = value; PropertyChange(); } }
    }

}
