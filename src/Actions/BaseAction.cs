/*
 * Holds the shared behaviour of a node in a graph of actions, where each node has a main exit
 * (Action) and, when it also implements IDoubleExitAction, a second exit (SecondAction). Most
 * methods recurse into Action and then SecondAction, so one call on a root node covers every
 * reachable node: passing variable metadata and values downstream, validation, lookups, layout and
 * usage searches. The Action setter keeps Parent back pointers, which the upward walks (loop
 * collection, break and continue) depend on. Layout takes two calls: SetChildPosition lays out a
 * grid, then CorrectChildPosition pushes colliding nodes down.
 */
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.Actions.Graph;
using Silver.Models.EditModel;
using Silver.Models.SilverModels;
using System.Xml.Serialization;

namespace Silver.Models.Actions
{
    public class BaseAction : BaseComponentEditModel, IAction
    {
        /// <summary>
        /// A new GUID string is created for every instance; GetActionById matches on it and the
        /// pagination errors are tagged with it.
        /// </summary>
        [XmlIgnore]
        public string ActionId { get; set; } = Guid.NewGuid().ToString();

        [XmlIgnore]
        public GraphPosition Position { get; set; } = new GraphPosition();

        /// <summary>
        /// Extra variable definitions declared by this action; GetLocalVariables appends them after
        /// the built-in entries.
        /// </summary>
        [XmlIgnore]
        public List<ActionVariableMeta> LocalVariablesMeta { get; set; } = new List<ActionVariableMeta>();
        [XmlIgnore]
        public List<ActionVariableMeta> IncomingVariableMeta { get; set; } = new List<ActionVariableMeta>();
        [XmlIgnore]
        public List<ActionVariableMeta> IncomingCascadedVariablesMeta { get; set; } = new List<ActionVariableMeta>();
        [XmlIgnore]
        public List<ActionVariableMeta> OutgoingVariablesMeta { get; set; } = new List<ActionVariableMeta>();
        [XmlIgnore]
        public List<ActionVariableMeta> OutgoingCascadedVariablesMeta { get; set; } = new List<ActionVariableMeta>();

        /// <summary>
        /// The runtime value lists below are excluded from XML and Newtonsoft JSON, while the *Meta
        /// lists above are still written to JSON.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> IndexVariables { get; set; } = new List<ActionVariable>();
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> LocalVariables { get; set; } = new List<ActionVariable>();
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> IncomingVariable { get; set; } = new List<ActionVariable>();
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> IncomingCascadedVariables { get; set; } = new List<ActionVariable>();
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> OutgoingVariables { get; set; } = new List<ActionVariable>();
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> OutgoingCascadedVariables { get; set; } = new List<ActionVariable>();

        /// <summary>
        /// Index variable metadata: incoming comes from enclosing nodes, outgoing is what this node
        /// adds for the nodes after it (a LoopAction's outgoing list is read in PassOnVariables).
        /// </summary>
        [XmlIgnore]
        public List<ActionVariableMeta> IncomingIndexVariablesMeta { get; set; } = new List<ActionVariableMeta>();
        [XmlIgnore]
        public List<ActionVariableMeta> OutgoingIndexVariablesMeta { get; set; } = new List<ActionVariableMeta>();

        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> IncomingIndexVariables { get; set; } = new List<ActionVariable>();
        /// <summary>
        /// PassOnIndexVariables(List&lt;ActionVariable&gt;) assigns this the same list instance as
        /// IncomingIndexVariables, so both properties see the same changes.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<ActionVariable> OutgoingIndexVariabels { get; set; } = new List<ActionVariable>();

        [XmlIgnore]
        [JsonIgnore]
        public bool NeedsLineDrawing { get; set; } = true;
        public BaseAction()
        {
        }
        /// <summary>
        /// Runtime outcome flags, excluded from XML and from both JSON serializers.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool SuccessStatus { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Pixel offsets for layout: leftSpace is the step between a node and its exits, topSpace
        /// the drop for a second exit and for a collision shift.
        /// </summary>
        private int leftSpace = 250;
        private int topSpace = 200;
        private string name = "";
        [XmlIgnore]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                var newValue = value;
                // Null and empty values are stored unchanged; any other value loses all its spaces
                // and then surrounding whitespace, e.g. " My Action " becomes "MyAction".
                // PropertyChange runs on every set, even when the value is the same.
                if (value != null && value.Length > 0)
                {
                    newValue = value.Replace(" ", "").Trim();
                }
                name = newValue;
                PropertyChange();
            }
        }

        private string description;
        [XmlAttribute(AttributeName = "description")]
        public string Description
        {
            get => description;
            set
            {
                description = value;
                PropertyChange();
            }
        }
        private string businessEntity;
        [XmlAttribute(AttributeName = "businessEntity")]
        public string BusinessEntity
        {
            get => businessEntity;
            set
            {
                businessEntity = value;
                PropertyChange();
            }
        }
        private IAction action;
        [XmlIgnore]
        public IAction Action
        {
            get => action;
            set
            {
                // Clearing the main exit detaches the old child by nulling its Parent; assigning a
                // child points its Parent at this node, which the upward walks rely on.
                if (value is null)
                {
                    if (action != null)
                    {
                        action.Parent = null;
                    }
                }
                else
                {
                    value.Parent = this;
                }
                action = value;
            }
        }

        /// <summary>
        /// Position is serialized only when it exists and reports that it has something to write.
        /// </summary>
        public bool ShouldSerializePosition()
        {
            return this.Position != null && this.Position.ShouldSerialize();
        }

        /// <summary>
        /// Exposes the main exit as a graph node for IsChildInChain; the second exit is not part of
        /// it.
        /// </summary>
        [JsonIgnore]
        public INodeGraph ChildGraph
        {
            get { return Action; }
        }

        [JsonIgnore]
        [XmlIgnore]
        public INodeGraph Parent { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public bool MarkAsDelete { get; set; }

        [XmlIgnore]
        public virtual string DisplayName { get; set; }


        [JsonIgnore]
        [XmlIgnore]
        public bool IsGlowing { get; set; } = false;

        [XmlIgnore]
        public ActionLogs ActionLogs { get; set; }

        [XmlIgnore]
        public ActionLogs Logs { get; set; }

        [XmlIgnore]
        public bool PreActionBreakpoint { get; set; }
        [XmlIgnore]
        public bool PostActionBreakpoint { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public BreakpointPosition? BreakpointPosition { get; set; }


        /// <summary>
        /// The base check only requires a Name; a missing one yields an InProgress result with one
        /// error. The result object is this action, so ValidateAll results can be traced back to
        /// their node.
        /// </summary>
        public virtual SilverActionResult Validate()
        {
            var validationResult = new SilverActionResult();
            validationResult.ResultObject = this;
            if (string.IsNullOrEmpty(Name))
            {
                validationResult.Result = SilverActionResult.SilverActionsResults.InProgress;
                validationResult.Errors.Add(new Error() { Message = $"Name is not set!" });
            }
            return validationResult;
        }

        /// <summary>
        /// A null parameter passes. Only Constant and DynamicVariable are allowed, and dynamic
        /// values are not checked here. A constant must parse as an invariant-culture integer
        /// ("1,000" fails) and must not be negative; zero passes only when allowZero is true, so
        /// "0" with allowZero false gives "must be greater than zero".
        /// </summary>
        protected void ValidatePaginationParameter(SilverActionResult validationResult, SilverParameter parameter, string parameterName, bool allowZero)
        {
            if (parameter is null)
            {
                return;
            }
            if (parameter.ParameterType != SilverParameterType.Constant
                && parameter.ParameterType != SilverParameterType.DynamicVariable)
            {
                validationResult.Errors.Add(new Error($"{parameterName} must use Constant or DynamicVariable.", ActionId));
                return;
            }
            if (parameter.ParameterType == SilverParameterType.DynamicVariable)
            {
                return;
            }
            if (!int.TryParse(parameter.Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int parsedValue))
            {
                validationResult.Errors.Add(new Error($"{parameterName} must be a valid integer.", ActionId));
                return;
            }
            if (parsedValue < 0 || (!allowZero && parsedValue == 0))
            {
                var requirement = allowZero ? "zero or greater" : "greater than zero";
                validationResult.Errors.Add(new Error($"{parameterName} must be {requirement}.", ActionId));
            }
        }
        /// <summary>
        /// Set the child chain vars to the cleaned vars
        /// </summary>
        /// <param name="indexMeta"></param>
        public void PassOnIndexVariables(List<ActionVariableMeta> indexMeta)
        {
            // Index metadata builds up with nesting: incoming [i] on a node whose outgoing index
            // meta is [j] hands [i, j] to both exits, and those exits add their own outgoing
            // entries in turn.
            IncomingIndexVariablesMeta = indexMeta;
            var cleanedVars = IncomingIndexVariablesMeta.Concat(OutgoingIndexVariablesMeta).ToList();
            if (Action != null)
            {
                Action.PassOnIndexVariables(cleanedVars);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                doubleExitAction.SecondAction.PassOnIndexVariables(cleanedVars);
            }
        }

        public void PassOnIndexVariables(List<ActionVariable> indexVariables)
        {
            // Clears this node's local values, then hands the same list instance to every node
            // downstream as both incoming and outgoing index values.
            LocalVariables = new List<ActionVariable>();
            IncomingIndexVariables = indexVariables;
            OutgoingIndexVariabels = indexVariables;
            if (Action != null)
            {
                Action.PassOnIndexVariables(indexVariables);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                doubleExitAction.SecondAction.PassOnIndexVariables(indexVariables);
            }
        }

        public List<ActionVariable> GetAllVariables()
        {
            // Order is local, outgoing, cascaded, then index; entries present in several lists
            // appear more than once.
            return LocalVariables.Concat(OutgoingVariables).Concat(OutgoingCascadedVariables).Concat(OutgoingIndexVariabels).ToList();
        }

        public List<ActionVariableMeta> GetAllOutGoingVariablesMetas()
        {
            return OutgoingVariablesMeta.Concat(OutgoingCascadedVariablesMeta).Concat(OutgoingIndexVariablesMeta).ToList();
        }


        public List<ActionVariable> GetIncomingVariables()
        {
            // Index variables come first, so when UpdateVariable looks up an ID that appears in
            // several lists, the index entry wins.
            return IncomingIndexVariables.Concat(IncomingVariable).Concat(IncomingCascadedVariables).ToList();
        }

        public void UpdateVariable(string variableID, object value)
        {
            // Only the first incoming match on this node is set. The call is still forwarded to
            // both exits whether or not a match was found, so each downstream node that has the ID
            // gets the value.
            var selectedVariable = GetIncomingVariables().FirstOrDefault(x => x.ID == variableID);
            if (selectedVariable is not null)
            {
                selectedVariable.Variable = value;
            }
            if (Action != null)
            {
                Action.UpdateVariable(variableID, value);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                doubleExitAction.SecondAction.UpdateVariable(variableID, value);
            }
        }

        /// <summary>
        /// Checks that every path from this node ends in a ReturnAction that supplies the required
        /// parameters. An empty or null requirement list skips the check. Errors go into the shared
        /// result passed by ref, so one call from the root reports every failing branch.
        /// </summary>
        public void PathsProvideReturn(ref SilverActionResult sar, List<ActionVariableMeta> returnParameters)
        {
            if (returnParameters is null || returnParameters.Count == 0)
            {
                return;
            }
            //if it is a return we check if branch provide return variables if not we set error
            if (this is ReturnAction returnSelf)
            {
                // Each required parameter needs a return entry with the same Name and Type and a
                // non-null parameter value.
                foreach (var returnVariable in returnParameters)
                {
                    var sameReturn = returnSelf.ReturnParameters.FirstOrDefault(x => x.Name == returnVariable.Name && x.Type == returnVariable.Type);
                    if (sameReturn is null || sameReturn.Parameter.Value is null)
                    {
                        sar.SetError(new Error($"Variable {returnVariable.Name}:({returnVariable.Name}) is Required. and is not returing in branch ending with {this.Name}", Id));
                    }
                }
            }
            else if (Action == null)
            {
                // A node that is not a return and has no main exit ends its branch without
                // returning, which is an error.
                sar.SetError(new Error("Branch of code ending with " + this.Name + " needs a return required Parameters", Id));
            }
            else
            {
                if (Action != null)
                {
                    Action.PathsProvideReturn(ref sar, returnParameters);
                }
            }
            // else if we have at least 2 outgoing we check if both output return variables

            if (this is IDoubleExitAction doubleExitAction && !(this is LoopAction))
            {
                // Branching nodes other than loops must also have a second exit, and that path
                // must satisfy the same check; a LoopAction's second exit is not checked here.
                if (doubleExitAction.SecondAction == null)
                {
                    sar.SetError(new Error("Branch of code ending with " + this.Name + " needs a return required Parameters in it's second output", Id));
                }
                else
                {
                    doubleExitAction.SecondAction.PathsProvideReturn(ref sar, returnParameters);
                }
            }

        }

        /// <summary>
        /// Direct outgoing variables reach only the next hop: each exit receives this node's
        /// OutgoingVariablesMeta as its direct incoming list, which replaces what this node
        /// received. Cascaded variables accumulate, incoming cascaded plus this node's outgoing
        /// cascaded.
        /// </summary>
        public void PassOnVariables(List<ActionVariableMeta> Incoming, List<ActionVariableMeta> incomingCascaded, List<ActionVariableMeta> incomingIndex)
        {
            IncomingIndexVariablesMeta = incomingIndex;
            IncomingVariableMeta = Incoming;
            IncomingCascadedVariablesMeta = incomingCascaded;
            var cleanedIncomingCascaded = IncomingCascadedVariablesMeta.Concat(OutgoingCascadedVariablesMeta).ToList();
            // Index metadata differs by exit. The main exit gets incomingIndex unchanged, while
            // the second exit of a LoopAction also gets the loop's own outgoing index meta. For
            // example, a loop with index meta [i] and incoming [] passes [] on its main exit and
            // [i] on its second exit.
            var cleanedIncomingIndex = new List<ActionVariableMeta>();
            cleanedIncomingIndex.AddRange(incomingIndex);
            if (this is LoopAction actionAsLoop)
            {
                cleanedIncomingIndex.AddRange(actionAsLoop.OutgoingIndexVariablesMeta);
            }
            if (Action != null)
            {
                Action.PassOnVariables(OutgoingVariablesMeta, cleanedIncomingCascaded, incomingIndex);
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    doubleExitAction.SecondAction.PassOnVariables(OutgoingVariablesMeta, cleanedIncomingCascaded, cleanedIncomingIndex);
                }
            }
        }

        /// <summary>
        /// Post-order: descendants come first and this node last.
        /// </summary>
        public List<IAction> GetAllChildActions()
        {
            // Post-order means the first entries are the deepest nodes and the last entry is this
            // node, the same order ValidateAll uses for its results.
            List<IAction> retVal = new List<IAction>();
            if (Action != null)
            {
                retVal.AddRange(Action.GetAllChildActions());
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                retVal.AddRange(doubleExitAction.SecondAction.GetAllChildActions());
            }
            retVal.Add(this);
            return retVal;
        }


        /// <summary>
        /// Searches the main exit first, then the second exit.
        /// </summary>
        public bool IsChildInChain(INodeGraph childNode)
        {
            // Matching is by reference. The main exit chain is searched in full before the second
            // exit's result is returned.
            if (this == childNode)
            {
                return true;
            }
            if (ChildGraph != null && ChildGraph.IsChildInChain(childNode))
            {
                return true;
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    return doubleExitAction.SecondAction.IsChildInChain(childNode);
                }
            }
            return false;
        }

        public bool IsTypeInChain<T>()
        {
            // Only an exact runtime type counts, so subclasses of T do not match here, unlike
            // GetChildrenOfType, which uses "is".
            if (GetType() == typeof(T))
            {
                return true;
            }

            if (Action != null)
            {
                var check = Action.IsTypeInChain<T>();
                if (check)
                {
                    return true;
                }
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    var check = doubleExitAction.SecondAction.IsTypeInChain<T>();
                    if (check)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Walks up the Parent chain and collects each loop whose second exit is the node being
        /// examined at that step. For body head B with L.SecondAction == B, and C after B, C's walk
        /// reaches B and B adds L. A node D after the loop (L.Action == D) does not add L. Loops
        /// are collected innermost first.
        /// </summary>
        public void GetLoopsInChain(ref List<LoopAction> loops)
        {
            if (Parent is null)
            {
                return;
            }
            if (Parent is LoopAction loopAction
                && loopAction.SecondAction == this)
            {
                loops.Add(loopAction);
            }
            (Parent as IAction).GetLoopsInChain(ref loops);
        }

        /// <summary>
        /// Depth-first search: the main exit chain first, then the second exit; null when no node
        /// has the ID.
        /// </summary>
        public IAction GetActionById(string actionID)
        {
            if (ActionId == actionID)
            {
                return this;
            }
            if (Action != null)
            {
                var node = Action.GetActionById(actionID);
                if (node != null)
                {
                    return node;
                }
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    return doubleExitAction.SecondAction.GetActionById(actionID);
                }
            }
            return null;
        }

        /// <summary>
        /// Each call builds a new list: Name and Description, then Success and Error for anything
        /// that is not an ActionResult, ResultFound for IActionResultFound nodes, then the declared
        /// LocalVariablesMeta.
        /// </summary>
        public virtual List<ActionVariableMeta> GetLocalVariables()
        {
            List<ActionVariableMeta> retVal = new List<ActionVariableMeta>();
            retVal.Add(new ActionVariableMeta(this, nameof(Name), nameof(Name), "ActionName", ActionVariableTypes.Text));
            retVal.Add(new ActionVariableMeta(this, nameof(Description), nameof(Description), "ActionDescription", ActionVariableTypes.Text));
            if (this is not ActionResult)
            {
                retVal.Add(new ActionVariableMeta(this, "Success", "Success", "Success", ActionVariableTypes.Boolean));
                retVal.Add(new ActionVariableMeta(this, "Error", "Error", "Error", ActionVariableTypes.Text));
            }
            if (this is IActionResultFound)
            {
                retVal.Add(new ActionVariableMeta(this, nameof(IActionResultFound.ResultFoundStatus), nameof(IActionResultFound.ResultFoundStatus), "ResultFound", ActionVariableTypes.Boolean));
            }
            if (LocalVariablesMeta != null && LocalVariablesMeta.Count > 0)
            {
                retVal.AddRange(LocalVariablesMeta);
            }
            return retVal;
        }

        /// <summary>
        /// Runs after SetChildPosition. Nodes are corrected bottom-up, and correctedChildNodes
        /// collects every node placed so far, so later branches are compared against earlier ones.
        /// </summary>
        public void CorrectChildPosition(ref List<INodeGraph> correctedChildNodes)
        {
            if (Action is not null)
            {
                correctChildPosition(Action, ref correctedChildNodes);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                correctChildPosition(doubleExitAction.SecondAction, ref correctedChildNodes);
            }
        }

        /// <summary>
        /// Finds a variable reference written as "$$name." or "$$name$$" inside a parameter value;
        /// when newVariableName is given, the references are renamed. Any "$$" in
        /// variableName is removed first, so "$$x$$" and "x" behave the same.
        /// </summary>
        internal void CheckVariableInUs(SilverParameter parameter, string variableName, string name, ref List<VariableInUseLog> listInUsed, string newVariableName)
        {
            // variableName loses every "$$" first. The dotted form is checked before the closed
            // form, so when both occur in a value only the dotted one is renamed. newVariableName
            // replaces the whole pattern, leading "$$" included, so it must carry any prefix the
            // reference needs. The log stores the value after any rename.
            if (parameter == null) return;
            variableName = variableName.Replace("$$", "");
            var searchPattern = $"$${variableName}.";
            var closedSearchPattern = $"$${variableName}$$";
            if (parameter.Value != null)
            {
                if (parameter.Value.Contains(searchPattern))
                {
                    if (newVariableName != null) parameter.Value = parameter.Value.Replace(searchPattern, newVariableName + ".");
                    listInUsed.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = name,
                        VariableValue = parameter.Value
                    });
                }
                else if (parameter.Value.Contains(closedSearchPattern))
                {
                    // The "$$name$$" form is renamed to "newName$$".
                    if (newVariableName != null) parameter.Value = parameter.Value.Replace(closedSearchPattern, newVariableName + "$$");
                    listInUsed.Add(new VariableInUseLog()
                    {
                        Action = this,
                        PropertyName = name,
                        VariableValue = parameter.Value
                    });
                }
            }
        }

        /// <summary>
        /// The child's own subtree is corrected first. The child is then compared with the already
        /// placed nodes by exact Top and Left strings. On a collision its Top moves down topSpace
        /// once, e.g. "400px" becomes "600px", when the text parses as an integer after "px" is
        /// removed.
        /// </summary>
        private void correctChildPosition(INodeGraph childNode, ref List<INodeGraph> correctedChildNodes)
        {
            childNode.CorrectChildPosition(ref correctedChildNodes);
            var collidingRoot = correctedChildNodes.FirstOrDefault(x => x.Position.Top == childNode.Position.Top && x.Position.Left == childNode.Position.Left);
            if (collidingRoot != null)
            {
                if (int.TryParse(childNode.Position.Top.Replace("px", ""), out var top))
                {
                    childNode.Position.Top = (top + topSpace).ToString() + "px";
                }
                // When the node it collided with hangs under a branching node, the child's parent
                // is also moved to the child's new Top.
                if (collidingRoot?.Parent is IDoubleExitAction)
                {
                    childNode.Parent.Position.Top = childNode.Position.Top;
                }
            }
            correctedChildNodes.Add(childNode);
        }

        public void SetChildPosition(int top, int left)
        {
            // The main exit goes leftSpace to the right on the same row, and the second exit one
            // row down (topSpace) and to the right. From (0,0) the main exit lands at (0,250) and
            // the second exit at (200,250). Deeper branches can land on the same spot, which
            // CorrectChildPosition resolves.
            Position = new GraphPosition() { Top = top.ToString() + "px", Left = left.ToString() + "px", Position = "absolute" };
            if (Action != null)
            {
                Action.SetChildPosition(top, left + leftSpace);
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    doubleExitAction.SecondAction.SetChildPosition(top + topSpace, left + leftSpace);
                }
            }
        }


        /// <summary>
        /// These ShouldSerialize methods leave null or empty metadata lists out of serializers that
        /// honour this naming pattern, such as Newtonsoft.Json and XmlSerializer.
        /// </summary>
        public bool ShouldSerializeIncomingVariableMeta()
        {
            return IncomingVariableMeta != null && IncomingVariableMeta.Count > 0;
        }

        public bool ShouldSerializeIncomingCascadedVariablesMeta()
        {
            return IncomingCascadedVariablesMeta != null && IncomingCascadedVariablesMeta.Count > 0;
        }

        public bool ShouldSerializeOutgoingVariablesMeta()
        {
            return OutgoingVariablesMeta != null && OutgoingVariablesMeta.Count > 0;
        }

        public bool ShouldSerializeOutgoingCascadedVariablesMeta()
        {
            return OutgoingCascadedVariablesMeta != null && OutgoingCascadedVariablesMeta.Count > 0;
        }

        public bool ShouldSerializeIncomingIndexVariablesMeta()
        {
            return IncomingIndexVariablesMeta != null && IncomingIndexVariablesMeta.Count > 0;
        }

        public bool ShouldSerializeOutgoingIndexVariablesMeta()
        {
            return OutgoingIndexVariablesMeta != null && OutgoingIndexVariablesMeta.Count > 0;
        }

        public virtual void SetName(string newName)
        {
            Name = newName;
        }

        /// <summary>
        /// Walks up from this node to the nearest LoopAction whose stored name equals parentName
        /// and sets its Break flag. Stored names have had their spaces removed, so parentName must
        /// not contain spaces to match. With no match the walk ends silently at the root.
        /// </summary>
        public void SetParentLoopToBreak(string parentName)
        {
            if (this is LoopAction loopAction && loopAction.name == parentName)
            {
                loopAction.Break = true;
            }
            else if (Parent is not null)
            {
                (Parent as IAction).SetParentLoopToBreak(parentName);
            }
        }

        /// <summary>
        /// Same upward search as SetParentLoopToBreak, but sets the matching loop's Continue flag.
        /// </summary>
        public void SetParentLoopToContinue(string parentName)
        {
            if (this is LoopAction loopAction && loopAction.name == parentName)
            {
                loopAction.Continue = true;
            }
            else if (Parent is not null)
            {
                (Parent as IAction).SetParentLoopToContinue(parentName);
            }
        }

        /// <summary>
        /// Lazy pre-order enumeration: this node, then the main exit chain, then the second exit.
        /// "is" matching includes subtypes of T.
        /// </summary>
        public IEnumerable<T> GetChildrenOfType<T>()
        {
            if (this is T t)
            {
                yield return t;
            }
            if (Action != null)
            {
                foreach (var child in Action.GetChildrenOfType<T>())
                {
                    yield return child;
                }
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    foreach (var secondActionChildren in doubleExitAction.SecondAction.GetChildrenOfType<T>())
                    {
                        yield return secondActionChildren;
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates the name-based and ID-based results, so one use can be reported twice.
        /// </summary>
        public virtual List<VariableInUseLog> VariableIsInUse(ActionVariableMeta avm)
        {

            return VariableNameIsInUse(avm.VariableName).Concat(VariableIdInUse(avm.ID)).ToList();
        }

        public virtual List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {

            // Here only the exits are searched, and this node adds no entries of its own. The list
            // returned by the main exit is reused and the second exit's results are appended to
            // it. newVariableName is passed along unchanged so overrides can rename.
            List<VariableInUseLog> retVal = new List<VariableInUseLog>();
            if (Action != null)
            {
                retVal = Action.VariableNameIsInUse(variableName, newVariableName);
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    var check = doubleExitAction.SecondAction.VariableNameIsInUse(variableName, newVariableName);
                    retVal.AddRange(check);
                }
            }
            return retVal;
        }

        public virtual List<VariableInUseLog> VariableIdInUse(string variableId)
        {

            // Same shape as VariableNameIsInUse: this node adds nothing, and the results from the
            // main and second exits are joined.
            List<VariableInUseLog> retVal = new List<VariableInUseLog>();
            if (Action != null)
            {
                retVal = Action.VariableIdInUse(variableId);
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    var check = doubleExitAction.SecondAction.VariableIdInUse(variableId);
                    retVal.AddRange(check);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Post-order: every descendant's result comes before this node's own Validate result.
        /// </summary>
        public List<SilverActionResult> ValidateAll()
        {
            var retVal = new List<SilverActionResult>();
            if (Action != null)
            {
                retVal.AddRange(Action.ValidateAll());
            }
            if (this is IDoubleExitAction doubleExitAction)
            {
                if (doubleExitAction.SecondAction != null)
                {
                    retVal.AddRange(doubleExitAction.SecondAction.ValidateAll());
                }
            }
            retVal.Add(Validate());
            return retVal;
        }

        public virtual List<VariableInUseLog> ActionIdInUse(string actionInUse)
        {

            // This node contributes nothing; the main exit's results come first, followed by the
            // second exit's results.
            List<VariableInUseLog> retVal = new List<VariableInUseLog>();
            if (Action != null)
            {
                retVal = Action.ActionIdInUse(actionInUse);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                var check = doubleExitAction.SecondAction.ActionIdInUse(actionInUse);
                retVal.AddRange(check);
            }

            return retVal;
        }

        public virtual List<VariableInUseLog> BusinessEntityInUse(string businessEntityName)
        {

            // Same shape: only the results from the two exits are gathered, the main exit first.
            List<VariableInUseLog> retVal = new List<VariableInUseLog>();
            if (Action != null)
            {
                retVal = Action.BusinessEntityInUse(businessEntityName);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                var check = doubleExitAction.SecondAction.BusinessEntityInUse(businessEntityName);
                retVal.AddRange(check);
            }

            return retVal;
        }

        public virtual List<VariableInUseLog> LookupNameIsInUse(string lookupName)
        {

            // Same shape: only the results from the two exits are gathered, the main exit first.
            List<VariableInUseLog> retVal = new List<VariableInUseLog>();
            if (Action != null)
            {
                retVal = Action.LookupNameIsInUse(lookupName);
            }
            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                var check = doubleExitAction.SecondAction.LookupNameIsInUse(lookupName);
                retVal.AddRange(check);
            }

            return retVal;
        }

        public virtual void CleanLocalVariables()
        {
            // Gives this node and every node reachable through either exit a new empty local
            // variable list.
            LocalVariables = new List<ActionVariable>();
            if(Action != null)
            {
                Action.CleanLocalVariables();
            }

            if (this is IDoubleExitAction doubleExitAction && doubleExitAction.SecondAction != null)
            {
                doubleExitAction.SecondAction.CleanLocalVariables();
            }
        }
    }
}
