/*
 * A layout column that can take its template from its parent or from the root, with
 * TemplateRouting choosing which one Template mirrors. SetRootValue and SetParentValue always
 * store the value they receive. They copy it into Template only when the routing matches, so a
 * column routed elsewhere keeps its own Template.
 */
using Silver.Models.Template;

using System.Text.Json.Serialization;

namespace Silver.Models.Layouts
{
    public class LayoutColumn : IUiStyle
    {
        public string? LayoutName { get; set; }
        public Guid Id { get; set; } = Guid.NewGuid();
        public string? ParentTemplate { get; set; }
        public string? RootTemplate { get; set; }
        public string TemplateRouting { get; set; } = "root";
        public string? Template { get; set; }
        public UiStyleBase Style { get; set; }

        public LayoutColumn()
        {
        }

        public LayoutColumn(string rootTemplate, string parentTemplate)
        {
            RootTemplate = rootTemplate;
            Template = ParentTemplate = parentTemplate;
        }

        /// <summary>
        /// A value other than "root" or "parent" records the routing and leaves Template unchanged.
        /// </summary>
        public void SetRouting(string val)
        {
            TemplateRouting = val;
            if (val == "root")
            {
                Template = RootTemplate;
            }
            else if (val == "parent")
            {
                Template = ParentTemplate;
            }
        }

        public void SetRootValue(string rootValue)
        {
            RootTemplate = rootValue;

            if (TemplateRouting == "root")
            {
                Template = rootValue;
            }
        }

        /// <summary>
        /// Example: with routing "parent", SetParentValue("B") sets both ParentTemplate and
        /// Template to "B". With routing "root", only ParentTemplate changes.
        /// </summary>
        public void SetParentValue(string parentValue)
        {
            ParentTemplate = parentValue;

            if (TemplateRouting == "parent")
            {
                Template = parentValue;
            }
        }
    }
}
