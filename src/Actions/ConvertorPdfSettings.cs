/*
 * PDF conversion options for ConvertorAction: page layout, script and link toggles, offline
 * rendering, and files to merge. Each of the four margins starts at a Value of 10.
 */
using Silver.Models.EditModel;
using Silver.Models.SilverModels;
using Silver.Models.Template;

namespace Silver.Models.Actions
{
    public class ConvertorPdfSettings
    {
        public ConvertorOrientation Oriantation { get; set; }
        public bool EnableJavascript { get; set; }
        public bool EnableHyperLink { get; set; }
        public string PageSize { get; set; }
        public bool RenderOffline { get; set; }
        /// <summary>
        /// These three parameters are the PDF fields that ConvertorAction scans when a variable
        /// name is looked up or renamed.
        /// </summary>
        [UsesVariableName]
        public SilverParameter Password { get; set; }
        [UsesVariableName]
        public SilverParameter HtmlHeader { get; set; }
        [UsesVariableName]
        public SilverParameter HtmlFooter { get; set; }
        public SilverParameters MergingFiles { get; set; }
        public Sizing MarginTop { get; set; } = new Sizing() { Value = 10 };
        public Sizing MarginLeft { get; set; } = new Sizing() { Value = 10 };
        public Sizing MarginRight { get; set; } = new Sizing() { Value = 10 };
        public Sizing MarginBotton { get; set; } = new Sizing() { Value = 10 };
    }
}
