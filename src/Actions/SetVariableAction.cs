/*
 * Models a set-variable action that holds a mixed list of set items and reports which variables it
 * creates and which variable names it reads. GetLocalVariables turns each non-update item into a
 * typed new-variable entry. VariableNameIsInUse walks every item's input, its operator inputs and
 * its boolean compare constraints, then appends the base class findings.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Actions
{
    public class SetVariableAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "SetVariable";
        public List<ISetVariableItem> Items { get; set; } = new List<ISetVariableItem>();
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var ret = base.GetLocalVariables();

            // Items with IsUpdate set write to an existing variable, so only the others declare a
            // new one; each entry takes its name from Input.Name and uses SetVariableID as both id
            // and Source.
            foreach (var item in Items.Where(x => !x.IsUpdate))
            {
                // The variable type follows the item's class; an item of any other class, such as
                // SetArrayVariableOperator, matches no case and declares nothing.
                switch (item)
                {
                    case SetTextVariableItem:
                        ret.Add(new ActionVariableMeta(this, item.Input.Name, "NewVariable", item.SetVariableID, ActionVariableTypes.Text) { Source = item.SetVariableID });
                        break;
                    case SetNumberVaribaleItem:
                        ret.Add(new ActionVariableMeta(this, item.Input.Name, "NewVariable", item.SetVariableID, ActionVariableTypes.Number) { Source = item.SetVariableID });
                        break;
                    case SetDateTimeVariableItem:
                        ret.Add(new ActionVariableMeta(this, item.Input.Name, "NewVariable", item.SetVariableID, ActionVariableTypes.DateTime) { Source = item.SetVariableID });
                        break;
                    case SetBooleanVariableItem:
                        ret.Add(new ActionVariableMeta(this, item.Input.Name, "NewVariable", item.SetVariableID, ActionVariableTypes.Boolean) { Source = item.SetVariableID });
                        break;
                }
            }

            return ret;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            List<VariableInUseLog> ret = new List<VariableInUseLog>();

            foreach (var item in Items)
            {
                // Every item's Input is checked first, whatever its kind, and the same ret list is
                // passed by reference to each check.
                CheckVariableInUs(item.Input, variableName, "Input", ref ret, newVariableName);
                switch(item)
                {
                    case SetTextVariableItem stv:
                        // Text, number and date-time items are handled alike: every additional
                        // input of every operator is checked under the Operators label.
                        foreach(var operation in stv.Operators)
                        {
                            foreach(var inp in operation.AdditionalInputs)
                            {
                                CheckVariableInUs(inp, variableName, "Operators", ref ret, newVariableName);
                            }
                        }
                        break;

                    case SetNumberVaribaleItem stv:
                        foreach (var operation in stv.Operators)
                        {
                            foreach (var inp in operation.AdditionalInputs)
                            {
                                CheckVariableInUs(inp, variableName, "Operators", ref ret, newVariableName);
                            }
                        }
                        break;

                    case SetDateTimeVariableItem stv:
                        foreach (var operation in stv.Operators)
                        {
                            foreach (var inp in operation.AdditionalInputs)
                            {
                                CheckVariableInUs(inp, variableName, "Operators", ref ret, newVariableName);
                            }
                        }
                        break;

                    case SetBooleanVariableItem sbv:
                        // Constraints are examined only in Compare mode, where OrConstraint must
                        // be non-null; other input types leave it unread. Each OR group
                        // contributes both the property and the value parameter of every
                        // constraint.
                        if (sbv.InputType == BooleanInputType.Compare)
                        {
                            foreach (var con in sbv.OrConstraint)
                            {
                                foreach (var orCon in con.Constraint)
                                {
                                    CheckVariableInUs(orCon.PropertyParameter, variableName, "OrConstraint", ref ret, newVariableName);
                                    CheckVariableInUs(orCon.PropertyValueParameter, variableName, "OrConstraint", ref ret, newVariableName);
                                }

                            }
                        }
                        break;
                }
            }

            // Base findings are appended after the item findings, so this action's own matches
            // come first in the returned list.
            var log = base.VariableNameIsInUse(variableName, newVariableName);

            ret.AddRange(log);
            return ret;
        }

    }
}
