/*
 * Configures a controller's Kanban board: attributes naming the fields, template, swimlane and
 * sort to use, several flags, and a KanbanColumns child created in the constructor. Scalar setters
 * store the value and then call PropertyChange; the column block goes through SetValue. Many
 * attributes carry a DefaultValue equal to their field initializer, so XmlSerializer omits them
 * while they are unchanged.
 */
using Silver.Models.EditModel.CopyAction;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "Kanban")]
    public class KanbanModel : BaseEditModel
    {
        public KanbanModel()
        {
            this.KanbanColumns = new KanbanColumns();
        }
        /// <summary>
        /// enable, allowAdding, showHeader, swimlane, sortBy and enableTooltip start at the values
        /// their DefaultValue attributes name, so a fresh model writes none of them. columnsSource,
        /// headerField, contentField and assignee have no DefaultValue and are written whenever
        /// non-null.
        /// </summary>
        private bool enable = false;
        private string columnsSource;
        private KanbanColumns kanbanColumns;
        private string headerField;
        private string contentField;
        private string cardTemplate;
        private string assignee;
        private bool allowAdding = false;
        private bool showHeader = true;
        private string swimlane = "";
        private string sortBy = "";
        private bool enableTooltip = true;

        [XmlAttribute(AttributeName = "enable")]
        [DefaultValue(false)]
        public bool Enable
        {
            get => enable;
            set { enable = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "columnsSource")]
        public string ColumnsSource
        {
            get => columnsSource;
            set
            {
                columnsSource = value;
                PropertyChange();
            }
        }

        [XmlElement(ElementName = "KanbanColumns")]
        public KanbanColumns KanbanColumns
        {
            get => kanbanColumns;
            set { SetValue(ref kanbanColumns, value); }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeKanbanColumns before writing that property, so the
        /// KanbanColumns element is omitted when it is null or holds zero columns; a single column
        /// is enough to write it. Columns is not null here, because its setter replaces null with
        /// an empty list.
        /// </summary>
        public bool ShouldSerializeKanbanColumns()
        {
            return this.KanbanColumns != null && this.KanbanColumns.Columns.Count > 0;
        }



        [XmlAttribute(AttributeName = "headerField")]
        public string HeaderField
        {
            get => headerField;
            set
            {
                headerField = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "contentField")]
        public string ContentField
        {
            get => contentField;
            set
            {
                contentField = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "assignee")]
        public string Assignee
        {
            get => assignee;
            set
            {
                assignee = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "allowAdding")]
        [DefaultValue(false)]
        public bool AllowAdding
        {
            get => allowAdding;
            set
            {
                allowAdding = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "showHeader")]
        [DefaultValue(true)]
        public bool ShowHeader
        {
            get => showHeader;
            set
            {
                showHeader = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "cardTemplate"), DefaultValue("")]
        public string CardTemplate
        {
            get => cardTemplate;
            set
            {
                cardTemplate = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "swimlane"), DefaultValue("")]
        public string Swimlane
        {
            get => swimlane;
            set
            {
                swimlane = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "sortBy"), DefaultValue("")]
        public string SortBy
        {
            get => sortBy;
            set
            {
                sortBy = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "enableTooltip"), DefaultValue(true)]
        public bool EnableTooltip
        {
            get => enableTooltip;
            set
            {
                enableTooltip = value;
                PropertyChange();
            }
        }
    }
}
