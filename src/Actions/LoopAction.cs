/*
 * Defines a loop step with two exits: the main flow and SecondAction. LoopTarget holds the id of
 * the variable to iterate. LoopType picks which index variables GetIndexVariables exposes for each
 * iteration, and most of them point back to LoopTarget through Source. VariableIdInUse reports a
 * LoopTarget match before the base class's results, and Validate only warns when no target is set.
 */
using Silver.Core;
using Silver.Models.Actions.Graph;
using Silver.Models.EditModel;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class LoopAction : BaseAction, ILoopAction, IDoubleExitAction, IBaseEditModel
    {
        [Newtonsoft.Json.JsonIgnore]
        public override string DisplayName { get; set; } = "Loop";
        /// <summary>
        /// Default labels for the two exits.
        /// </summary>
        public string FirstActionLabel { get; set; } = "Continue";
        public string SecondActionLabel { get; set; } = "Loop";

        [UsesVariableId]
        public string LoopTarget { get; set; }
        public LoopTypes LoopType { get; set; }
        public bool Break { get; set; }
        public bool Continue { get; set; }

        private IAction secondAction;
        /// <summary>
        /// Assigning an action makes this loop its Parent. Assigning null clears the Parent of the
        /// action held until then.
        /// </summary>
        public IAction SecondAction
        {
            get
            {
                return secondAction;
            }
            set
            {
                if(value == null)
                {
                    if(this.secondAction != null)
                    {
                        this.secondAction.Parent = null;
                    }                    
                }
                else
                {
                    value.Parent = this;
                }
                this.secondAction = value;
            }
        }
        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var result = new List<VariableInUseLog>();
            // Exact, case-sensitive comparison against the stored id.
            if (this.LoopTarget == variableId)
            {
                result.Add(new VariableInUseLog()
                {
                    Action = this,
                    PropertyName = "LoopTarget",
                    VariableValue = "Variable is targeted in " + DisplayName + " " + this.Name
                });
            }
            var resultBase = base.VariableIdInUse(variableId);
            result.AddRange(resultBase);
            return result;
        }


        /// <summary>
        /// Builds a new list on each call, with one entry per LoopType except File, which yields
        /// six. A LoopType with no case here returns an empty list. For example, a Text loop yields
        /// one Text variable named "IndexText" with Source set to LoopTarget.
        /// </summary>
        public List<ActionVariableMeta> GetIndexVariables()
        {
            List<ActionVariableMeta> result = new List<ActionVariableMeta>();
            switch (this.LoopType)
            {
                case LoopTypes.BusinessEntity:
                    result.Add(new ActionVariableMeta(this, "Index", "BusinessEntityVariable", "IndexBusinessEntity", ActionVariableTypes.BusinessEntity) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget, Variable = "BusinessEntityVariable" });
                    break;
                case LoopTypes.DataRow:
                    // The second argument is empty here, unlike every other case.
                    result.Add(new ActionVariableMeta(this, "Index", "", "IndexDataRow", ActionVariableTypes.DataRow) {  BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
                case LoopTypes.File:
                    result.Add(new ActionVariableMeta(this, "Index", "File", "IndexFile", ActionVariableTypes.File) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    result.Add(new ActionVariableMeta(this, "IndexFileData", "Data", "IndexData", ActionVariableTypes.Data) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    // Unlike the other File entries, this one has no Source or BusinessEntity
                    // values.
                    result.Add(new ActionVariableMeta(this, "DataType", "DataType", "IndexDataType", ActionVariableTypes.Text));
                    result.Add(new ActionVariableMeta(this, "IndexFileName", "IndexFileName", "IndexFileName", ActionVariableTypes.Text) {  BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget, Variable = "FileName" });
                    result.Add(new ActionVariableMeta(this, "IndexFileExtension", "FileExtension", "IndexFileExtension", ActionVariableTypes.Text) {Name = "IndexFileExtension",  BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    result.Add(new ActionVariableMeta(this, "IndexFileFullName", "FileFullName", "IndexFileFullName", ActionVariableTypes.Text) {  BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
                case LoopTypes.Json:
                    result.Add(new ActionVariableMeta(this, "Index", "Json", "IndexJson", ActionVariableTypes.Json) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
                case LoopTypes.Xml:
                    result.Add(new ActionVariableMeta(this, "Index", "Xml", "IndexXml", ActionVariableTypes.Xml) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
                case LoopTypes.Text:
                    result.Add(new ActionVariableMeta(this, "Index", "Text", "IndexText", ActionVariableTypes.Text) { BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
                case LoopTypes.Number:
                    result.Add(new ActionVariableMeta(this, "Index", "Number", "IndexNumber", ActionVariableTypes.Number) {  BusinessEntityName = this.BusinessEntity, BusinessEntityValue = this.BusinessEntity, Source = LoopTarget });
                    break;
            }
            return result;
        }

        /// <summary>
        /// A missing LoopTarget adds only a warning, so the loop still passes validation and is
        /// skipped at run time, as the message says.
        /// </summary>
        public override Core.SilverActionResult Validate()
        {
            var results = base.Validate();
            if (string.IsNullOrEmpty(this.LoopTarget))
            {
                results.Errors.Add(new Core.Warning("Loop target is not selected! it will not iterate. and will continue!", this.ActionId));
            }
            
            return results;
        }
    }
}
