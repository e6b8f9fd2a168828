/*
 * Defines the data items a set-variable action holds: a shared base carrying an id, an input
 * parameter, an update flag and a target name, plus one subclass per value kind. The text, number
 * and date-time items each keep an ordered list of operators. Each operator pairs an operation
 * type with extra input parameters. The boolean item instead holds a constant value or OR-grouped
 * constraints, and the array item carries its own list-operation fields.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.SilverModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Silver.Models.Actions
{
    public class BaseSetVariable : ISetVariableItem
    {
        /// <summary>
        /// Each new instance gets a fresh GUID string, so items created separately never share an
        /// id; SetVariableAction reuses it as both the id and the Source of the variable an item
        /// declares.
        /// </summary>
        public string SetVariableID { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// Initialized so callers can read Input.Name without a null check, as
        /// SetVariableAction.GetLocalVariables does.
        /// </summary>
        public SilverParameter Input { get; set; } = new SilverParameter();
        public bool IsUpdate { get; set; }
        public string TargetVariable { get; set; }
    }


    public class SetNumberVaribaleItem : BaseSetVariable
    {
        public List<SetNumberVariableOperator> Operators { get; set; } = new List<SetNumberVariableOperator>();
    }

    public class SetTextVariableItem : BaseSetVariable
    {
        public List<SetTextVariableOperator> Operators { get; set; } = new List<SetTextVariableOperator>();
    }
    
    public class SetDateTimeVariableItem : BaseSetVariable
    {
        public SetDateTimeInputType InputType { get; set; }
        public List<SetDateTimeVariableOperator> Operators { get; set; } = new List<SetDateTimeVariableOperator>();
        
    }
    
    public class SetBooleanVariableItem : BaseSetVariable, IActionOrConstraints
    {
        public BooleanInputType InputType { get; set; }
        public bool ConstValue { get; set; }
        /// <summary>
        /// No initializer, so it stays null until assigned, yet SetVariableAction walks it whenever
        /// InputType is Compare.
        /// </summary>
        public ObservableCollection<ConstraintsEditModel> OrConstraint { get; set; }
    }

    public class SetArrayVariableOperator : BaseSetVariable
    {
        public SetListVariableOperator ArrayOperatorType { get; set; }
        public List<SilverParameter> InputFields { get; set; }
        public SetListVariableTypes SetListVariableType { get; set; }
        public SilverParameter UpdateField { get; set; }
        public ObservableCollection<ConstraintsEditModel> OrConstraint { get; set; }
    }

    public class SetTextVariableOperator : ISetItemOperator
    {
        public SetTextVariableOperationsTypes OperatorType { get; set; }
        public List<SilverParameter> AdditionalInputs { get; set; } = new List<SilverParameter>();
    }

    public class SetNumberVariableOperator : ISetItemOperator
    {
        public SetNumberVariableOperationsTypes OperatorType { get; set; }
        public List<SilverParameter> AdditionalInputs { get; set; } = new List<SilverParameter>();
    }

    public class SetDateTimeVariableOperator : ISetItemOperator
    {
        public SetDateTimeVariableOperationType OperatorType { get; set; }
        public List<SilverParameter> AdditionalInputs { get; set; } = new List<SilverParameter>();
    }
}
