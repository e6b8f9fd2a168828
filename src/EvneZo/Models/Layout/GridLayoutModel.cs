/*
 * Holds a grid layout's column and row tracks, gaps, visibility settings and placed items. It
 * builds the column and row template strings in CSS grid syntax from the tracks. Each track
 * supplies its own text through GetSizing, and a list whose tracks are all the same is compressed
 * into repeat().
 */
using Silver.Models.Actions;
using Silver.Models.Dashboard;
using Silver.Models.EditModel;
using Silver.Models.Navigation;
using Silver.Models.Template;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EvneZo.Models.Layout
{
    public class GridLayoutModel : BaseEditModel
    {
        /// <summary>
        /// Plain pass-through to BaseEditModel.Id, so this class keeps a single Id, unlike the
        /// layout items.
        /// </summary>
        public new string Id { get => base.Id; set => base.Id = value; }
        private bool showGridLines=true;
        private string businessEntity;
        private string layoutName;
        public List<IGridTemplateModel> Columns { get; set; } = new List<IGridTemplateModel>();
        public List<IGridTemplateModel> Rows { get; set; } = new List<IGridTemplateModel>();
        public Sizing ColumnsGap { get; set; }
        /// <summary>
        /// BusinessEntity, LayoutName and ShowGridLines store the value and then call
        /// PropertyChange; the other properties do not.
        /// </summary>
        public string BusinessEntity { get => businessEntity; set { businessEntity = value; PropertyChange(); } }
        public Sizing RowGaps { get; set; }
        public string Visible { get; set; }
        public MethodCallerAction VisibleMethodAction { get; set; }
        public List<IGridBaseLayoutItem> LayoutItems { get; set; } = new List<IGridBaseLayoutItem>();
        public string LayoutName { get => layoutName; set { layoutName = value; PropertyChange(); } }
        /// <summary>
        /// The attribute matches the field's initial value of true.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowGridLines { get => showGridLines; set { showGridLines = value; PropertyChange(); } }

        /// <summary>
        /// Joins every column's sizing with spaces, then removes each occurrence of the first
        /// column's sizing. If only whitespace remains, the columns match and are compressed: three
        /// 1fr columns give repeat(3,1fr), while 1fr and 2fr stay as "1fr 2fr". An empty list gives
        /// an empty string.
        /// </summary>
        public string GetColumnGridTemplate()
        {
            if (Columns.Count > 0)
            {
                string sizing = Columns.FirstOrDefault().GetSizing();
                string result = string.Join(" ", Columns.Select(c => c.GetSizing()));
                string sizingRemoved = result.Replace(sizing, "").Trim();
                if (sizingRemoved.Length == 0)
                {
                    return $"repeat({Columns.Count},{sizing})";
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same rule as GetColumnGridTemplate, applied to Rows.
        /// </summary>
        public string GetRowGridTemplate()
        {
            if (Rows.Count > 0)
            {
                string sizing = Rows.FirstOrDefault().GetSizing();
                string result = string.Join(" ", Rows.Select(c => c.GetSizing()));
                string sizingRemoved = result.Replace(sizing, "").Trim();
                if (sizingRemoved.Length == 0)
                {
                    return $"repeat({Rows.Count},{sizing})";
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return "";
            }
        }
    }
}
