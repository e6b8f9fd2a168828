/*
 * Holds a list of named solution variables, each written as a SolutionVariable element with
 * VariableName and Value attributes. The list starts non-null, and its change handler is hooked in
 * the constructor. Replacing the list through the setter moves the handler to the new list.
 */
namespace Silver.Models.EditModel.Solution
{
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    [XmlRoot(ElementName = "SolutionVariables")]
    public class SolutionVariables : Silver.Models.EditModel.BaseComponentEditModel
    {
        /// <summary>
        /// Assigned to the field directly; the constructor attaches its collection handler.
        /// </summary>
        private ObservableCollection<SolutionVariable> variables = new ObservableCollection<SolutionVariable>();

        public SolutionVariables()
        {
            this.variables.CollectionChanged += Property_CollectionChanged;
        }

        [XmlElement(ElementName = "SolutionVariable")]
        public ObservableCollection<SolutionVariable> Variables
        {
            get => this.variables;
            // Also calls AttachTrackerToCollection, which the constructor does not do for the
            // initial list. A null value becomes an empty list.
            set
            {
                
                if (this.variables != null)
                    this.variables.CollectionChanged -= Property_CollectionChanged;

                // Ensure property is never null
                this.variables = value ?? new ObservableCollection<SolutionVariable>();

                this.variables.CollectionChanged += Property_CollectionChanged;
                AttachTrackerToCollection(this.variables);

                MarkChanged();
            }
        }
    }

    public class SolutionVariable : Silver.Models.EditModel.BaseComponentEditModel
    {
        /// <summary>
        /// These are auto-properties with no PropertyChange call. The property Name maps to the XML
        /// attribute VariableName.
        /// </summary>
        [XmlAttribute("VariableName")]  
        public string Name { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }

    }
}
