/*
 * Links a parent controller to another business controller, with a display name, a visibility
 * value or visibility method action, Where constraints and field mappings. The constructor gives
 * each instance a fresh GUID id, an empty constraint set and an empty mapping list, so all three
 * are non-null for a new object.
 */
using Silver.Models.Actions;
using Silver.Models.EditModel.CopyAction;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Silver.Models.EditModel.Controller
{
    [XmlRoot(ElementName = "SubController")]
    public class SubController : BaseEditModel
    {

        public SubController()
        {
            // XmlSerializer constructs the object before setting properties, so this generated id
            // is overwritten by the XML's id attribute when one is present. Id is an auto-property
            // and raises no change notification.
            Id = Guid.NewGuid().ToString();
            WhereConstraints = new ConstraintsEditModel();
            Mappings = new ObservableCollection<SubControllerMapping>();
        }

        private string businessController;
        private string uiName;

        private  ObservableCollection<SubControllerMapping> mappings;

        private  string visibility;
        private  MethodCallerAction visibilityMethodAction;
        private ConstraintsEditModel whereConstraints;


        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "businessController")]
        public string BusinessController
        {
            get => businessController;
            set
            {
                businessController = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "uiName")]
        public string UiName
        {
            get => uiName;
            set
            {
                uiName = value;
                PropertyChange();
            }
        }



        [XmlAttribute(AttributeName = "visibility")]
        public string Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                PropertyChange();
            }
        }


        [XmlElement(ElementName = "VisibilityMethodAction")]
        public MethodCallerAction VisibilityMethodAction
        {
            get => visibilityMethodAction;
            set { SetValue(ref visibilityMethodAction, value); }
        }

        [XmlElement(ElementName = "Where")]
        public ConstraintsEditModel WhereConstraints
        {
            get => whereConstraints;
            set { SetValue(ref whereConstraints, value); }
        }

        /// <summary>
        /// The constraint set is written as a Where element only when it holds at least one
        /// Constraint; an empty or null set is left out.
        /// </summary>
        [JsonIgnore]
        public bool WhereConstraintsSpecified => whereConstraints != null && whereConstraints.Constraint.Count > 0;

        /// <summary>
        /// Each mapping becomes a Mapping element directly under SubController. The setter follows
        /// the same unhook, null-to-empty, subscribe and mark-changed steps as the other collection
        /// properties.
        /// </summary>
        [XmlElement(ElementName = "Mapping")]
        public ObservableCollection<SubControllerMapping> Mappings
        {
            get => mappings;
            set
            {
                if (mappings != null)
                    mappings.CollectionChanged -= Property_CollectionChanged;

                mappings = value ?? new ObservableCollection<SubControllerMapping>();
                mappings.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(mappings);
                MarkChanged();
            }
        }
    }
}
