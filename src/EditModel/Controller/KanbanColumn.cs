/*
 * Describes one Kanban column as an XML element: two string lists serialized as wrapped Value
 * items, plus string and boolean attributes. Every setter stores the value and then calls
 * PropertyChange. DefaultValue attributes let XmlSerializer skip any attribute whose value equals
 * its default, which keeps the stored XML short.
 */
using Silver.Models.EditModel.CopyAction;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "KanbanColumn")]
    public class KanbanColumn : BaseEditModel
    {
        public KanbanColumn()
        {
            // Both lists start empty instead of null, so callers can add to them directly. Adding
            // to a List of strings raises no notification; only replacing the whole list through
            // the setter does.
            SelectedValues = new List<string>();
            TransitionValues = new List<string>();
        }

        private List<string> selectedValues;
        private List<string> transitionValues;

        /// <summary>
        /// XmlArray with XmlArrayItem nests the items: a SelectedValues wrapper element holds one
        /// Value element per string, so two entries give two Value children.
        /// </summary>
        [ XmlArray("SelectedValues"),  XmlArrayItem("Value") ]
        public List<string> SelectedValues
        {
            get => selectedValues;
            set
            {
                selectedValues = value;
                PropertyChange();
            }
        }

        [ XmlArray("TransitionValues"),  XmlArrayItem("Value") ]
        public List<string> TransitionValues
        {
            get => transitionValues;
            set
            {
                transitionValues = value;
                PropertyChange();
            }
        }


        /// <summary>
        /// Initialized to the empty string, which equals its DefaultValue, so a fresh column writes
        /// no groupBy attribute.
        /// </summary>
        private string groupBy = "";
        [XmlAttribute(AttributeName = "groupBy"), DefaultValue("")]
        public string GroupBy
        {
            get => groupBy;
            set
            {
                groupBy = value;
                PropertyChange();
            }
        }

        private string icon;
        [XmlAttribute(AttributeName = "icon"), DefaultValue("")]
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                PropertyChange();
            }
        }

        private bool allowToggle = false;
        [XmlAttribute(AttributeName = "allowToggle"), DefaultValue(false)]
        public bool AllowToggle
        {
            get => allowToggle;
            set
            {
                allowToggle = value;
                PropertyChange();
            }
        }

        private bool allowAdd;
        [XmlAttribute(AttributeName = "allowAdd"), DefaultValue(false)]
        public bool AllowAdd
        {
            get => allowAdd;
            set
            {
                allowAdd = value;
                PropertyChange();
            }
        }

        /// <summary>
        /// Starts true and its DefaultValue is true, so the attribute appears only for a collapsed
        /// column; when the attribute is absent on read, the field keeps true.
        /// </summary>
        private bool isExpanded = true;
        [XmlAttribute(AttributeName = "isExpanded"), DefaultValue(true)]
        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                PropertyChange();
            }
        }

        private string title;
        [XmlAttribute(AttributeName = "title"), DefaultValue("")]
        public string Title
        {
            get => title;
            set
            {
                title = value;
                PropertyChange();
            }
        }

    }
}
