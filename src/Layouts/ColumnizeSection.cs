/*
 * A layout section whose Template follows RootTemplate while ParentTemplate is "root". The section
 * also passes root-template changes down to its columns. When the section itself routes to root,
 * its new template is also each column's parent value.
 */
using Silver.Models.Template;

namespace Silver.Models.Layouts
{
    public class ColumnizeSection : ILayoutSection, IUiStyle
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string? RootTemplate { get; set; }
        public string ParentTemplate { get; set; } = "root";
        public bool AutoCount { get; set; }
        public int ItemCount { get; set; }
        public List<LayoutColumn>? Columns { get; set; }
        public string? Template { get; set; }
        public UiStyleBase Style { get; set; }

        public ColumnizeSection()
        {

        }

        public ColumnizeSection(string rootTemplate)
        {
            RootTemplate = Template = rootTemplate;
        }

        /// <summary>
        /// Any value other than "root" only records the routing and leaves Template as it is.
        /// </summary>
        public void SetRouting(string val)
        {
            ParentTemplate = val;
            if (val == "root")
            {
                Template = RootTemplate;
            }
        }

        /// <summary>
        /// Calls SetParentValue on the columns first, then SetRootValue, and each column updates
        /// Template only for its own routing. For example, root set to "A" under routing "root"
        /// gives Template "A" to the section and "A" to columns routed to parent or root.
        /// </summary>
        public void SetRootValue(string rootValue)
        {
            RootTemplate = rootValue;
            if (ParentTemplate == "root")
            {
                Template = rootValue;
                Columns?.ForEach(g => g.SetParentValue(rootValue));
            }
            Columns?.ForEach(x => x.SetRootValue(rootValue));
        }
    }
}
