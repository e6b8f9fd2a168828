/*
 * Checks the action-flow model through xUnit facts. Each fact builds a small tree by setting
 * Action and SecondAction on nodes, then checks validation, variable metadata and runtime values
 * passed down the tree, searches for uses of variables, actions, entities and lookups, renaming,
 * parent links, loop break targets, graph layout, and round trips through JSON and XML. Every fact
 * creates its own nodes. The only process-wide state involved is the set of generated XML
 * serializer assemblies that F12_ReadsActionsFromXml counts. ToXml and FromXml come from the
 * statically imported Xml class.
 */
using System.Xml;
using Newtonsoft.Json;
using Silver.Core;
using Silver.Models.Actions;
using Silver.Models.Actions.Graph;
using Silver.Models.EditModel.CopyAction;
using Silver.Models.Enums;
using Silver.Models.Extensions;
using Silver.Models.SilverModels;
using static Silver.Models.Tests.Xml;

namespace Silver.Models.Tests;

public class ActionFlowTests
{
    /// <summary>
    /// OrConstraint takes groups rather than single constraints, so one constraint is wrapped in
    /// its own group before it is added.
    /// </summary>
    private static ConstraintsEditModel OrGroup(ConstraintEditModel constraint)
    {
        var group = new ConstraintsEditModel();
        group.Constraint.Add(constraint);
        return group;
    }

    [Fact]
    public void F1_ValidatesAFlowChildrenFirst()
    {
        var alert = new AlertAction { Name = "Hi" };
        var ret = new ReturnAction { Name = "R" };
        var check = new IfAction { Name = "", Action = alert, SecondAction = ret };
        var user = new UserAction { Name = "Start", Action = check };

        var results = user.ValidateAll();

        // Validation is expected to report children first: the Action branch, then the
        // SecondAction branch, then the node itself. That order puts the If result at index 2 and
        // the root at index 3.
        Assert.Equal(new object[] { alert, ret, check, user }, results.Select(r => r.ResultObject));
        var ifResult = results[2];
        // The unnamed If carries a hard error for its empty name and a warning for having no
        // condition. Its state is still expected to be InProgress, and this assertion pins that
        // state.
        Assert.Equal(SilverActionResult.SilverActionsResults.InProgress, ifResult.Result);
        Assert.Contains(ifResult.Errors, e => e is not Warning && e.Message == "Name is not set!");
        Assert.Contains(ifResult.Errors, e => e is Warning && e.Message.Contains("does not have any condition"));
        Assert.Contains(results[3].Errors, e => e is not Warning && e.Message == "Target is not selected!");
    }

    [Fact]
    public void F1_PaginationParametersAreChecked()
    {
        // Skip -1 and Take 0 are constants outside their ranges. Skip must be zero or more and
        // Take must be one or more, so each gets its own message.
        var delete = new DeleteEntityListAction
        {
            Name = "Del",
            SkipParameter = new SilverParameter { ParameterType = SilverParameterType.Constant, Value = "-1" },
            TakeParameter = new SilverParameter { ParameterType = SilverParameterType.Constant, Value = "0" }
        };
        var messages = delete.Validate().Errors.Select(e => e.Message).ToList();
        Assert.Contains("Skip must be zero or greater.", messages);
        Assert.Contains("Take must be greater than zero.", messages);

        // A constant Take must parse as an integer. A Security-typed Skip is rejected for its type
        // even though its value of 1 would be in range.
        delete.TakeParameter = new SilverParameter { ParameterType = SilverParameterType.Constant, Value = "abc" };
        delete.SkipParameter = new SilverParameter { ParameterType = SilverParameterType.Security, Value = "1" };
        messages = delete.Validate().Errors.Select(e => e.Message).ToList();
        Assert.Contains("Take must be a valid integer.", messages);
        Assert.Contains("Skip must use Constant or DynamicVariable.", messages);

        // A null Skip is not checked at all. A DynamicVariable Take is not parsed, so the text "x"
        // passes; neither side produces a Skip or Take message.
        delete.SkipParameter = null;
        delete.TakeParameter = new SilverParameter { ParameterType = SilverParameterType.DynamicVariable, Value = "x" };
        Assert.DoesNotContain(delete.Validate().Errors, e => e.Message.StartsWith("Skip") || e.Message.StartsWith("Take"));
    }

    [Fact]
    public void F1_SecurityConstraintSidesAreEachChecked()
    {
        const string message = "Invalid constraint found: property set to Security type and Security property not selected!";
        var onProperty = new ConstraintEditModel { PropertyName = "Owner" };
        onProperty.PropertyParameter.ParameterType = SilverParameterType.Security;
        onProperty.PropertyValueParameter.ParameterType = SilverParameterType.Constant;
        onProperty.PropertyValueParameter.Value = "1";

        var check = new IfAction { Name = "If" };
        check.OrConstraint.Add(OrGroup(onProperty));
        // The property side is typed Security but has no Value, which yields exactly one such
        // error on an IfAction. The same constraint on an EventAction yields it exactly once as
        // well.
        Assert.Single(check.Validate().Errors, e => e.Message == message);

        var onEvent = new EventAction { Name = "E", EventType = EventActionType.OnUserLogin };
        onEvent.OrConstraint.Add(OrGroup(onProperty));
        Assert.Single(onEvent.Validate().Errors, e => e.Message == message);

        // Giving the Security side a property name is enough to clear the error on the If.
        onProperty.PropertyParameter.Value = "UserId";
        Assert.DoesNotContain(check.Validate().Errors, e => e.Message == message);
    }

    [Fact]
    public void F1_EventTargetIsRequiredExceptOnLogin()
    {
        // An OnGetEntity event must have TargetController set, while an OnUserLogin event passes
        // without one.
        var onGet = new EventAction { Name = "E", EventType = EventActionType.OnGetEntity };
        Assert.Contains(onGet.Validate().Errors, e => e.Message == "Target is not selected!");

        var onLogin = new EventAction { Name = "E", EventType = EventActionType.OnUserLogin };
        Assert.DoesNotContain(onLogin.Validate().Errors, e => e.Message == "Target is not selected!");

        // Once a controller is set, the event exposes a BusinessEntity local variable named
        // "BusinessEntity:" plus the controller name, bound to BusinessEntityVariable.
        onGet.TargetController = "Order";
        var entity = onGet.GetLocalVariables().Single(m => m.Type == ActionVariableTypes.BusinessEntity);
        Assert.Equal(("BusinessEntity:Order", "BusinessEntityVariable"), (entity.Name, entity.Variable));
    }

    [Fact]
    public void F2_EveryPathMustReturnRequiredValues()
    {
        var required = new List<ActionVariableMeta> { new() { Name = "Total", Type = ActionVariableTypes.Number } };
        var ret = new ReturnAction { Name = "R" };
        ret.ReturnParameters.Add(new ActionVariableDynamicMeta { Name = "Total", Type = ActionVariableTypes.Number, Parameter = new SilverParameter { Value = "1" } });
        var check = new IfAction { Name = "If", Action = ret };

        var result = new SilverActionResult();
        // PathsProvideReturn takes the result by ref and fills it in place. Here only the first
        // output reaches a return with Total, so it gives one error naming the second output and
        // marks the result Error.
        check.PathsProvideReturn(ref result, required);
        Assert.Equal(SilverActionResult.SilverActionsResults.Error, result.Result);
        Assert.Single(result.Errors);
        Assert.EndsWith("needs a return required Parameters in it's second output", result.Errors[0].Message);

        var complete = new SilverActionResult();
        // With the same return parameters on both outputs, every path supplies Total and the
        // result stays Success, which is the first member of the enum and so the default.
        new IfAction { Name = "If", Action = ret, SecondAction = new ReturnAction { Name = "R2", ReturnParameters = ret.ReturnParameters } }
            .PathsProvideReturn(ref complete, required);
        Assert.Equal(SilverActionResult.SilverActionsResults.Success, complete.Result);

        var missing = new SilverActionResult();
        // The chain ends in a return with no parameters, so the message reports Total as required,
        // giving both its name and its local name.
        new AlertAction { Name = "A", Action = new ReturnAction { Name = "Empty" } }.PathsProvideReturn(ref missing, required);
        Assert.Contains(missing.Errors, e => e.Message.StartsWith("Variable Total:(Total) is Required."));
    }

    [Fact]
    public void F3_ListsAnActionsLocalVariables()
    {
        // A plain alert exposes exactly four locals, in this order.
        Assert.Equal(new[] { "Name", "Description", "Success", "Error" }, new AlertAction { Name = "A" }.GetLocalVariables().Select(m => m.Name));

        var get = new GetEntityAction { Name = "G", TargetName = "Order" };
        var metas = get.GetLocalVariables();
        Assert.Contains(metas, m => m.Name == "ResultFoundStatus" && m.LocalName == "ResultFound");
        // The last local of a GetEntityAction is its result entity, named "GetEntityResult:" plus
        // the target name and typed BusinessEntity.
        Assert.Equal(("GetEntityResult:Order", ActionVariableTypes.BusinessEntity), (metas[^1].Name, metas[^1].Type.Value));

        var delete = new DeleteEntityAction { Name = "D" }.GetLocalVariables();
        // A delete exposes exactly one TargetIdentifier and an Errors list typed TextArray.
        Assert.Single(delete, m => m.Name == "TargetIdentifier");
        Assert.Contains(delete, m => m.Name == "Errors" && m.Type == ActionVariableTypes.TextArray);

        var list = new List<ActionVariableMeta> { new() { Name = "Items", LocalName = "LocalItems", Variable = "Items", Type = ActionVariableTypes.DataTable } };
        // The DataTable variable gains an ItemsCount companion whose CountSourceLocalName points
        // back to LocalItems. The second call adds nothing, so the list stays at two entries.
        ActionVariableMeta.AddCollectionCountVariables(get, list);
        ActionVariableMeta.AddCollectionCountVariables(get, list);
        Assert.Equal(("ItemsCount", "LocalItemsCount", "LocalItems"), (list[1].Name, list[1].LocalName, list[1].CountSourceLocalName));
        Assert.Equal(2, list.Count);

        var loop = new LoopAction { Name = "L", LoopType = LoopTypes.File };
        // A File loop offers six index variables.
        Assert.Equal(6, loop.GetIndexVariables().Count);

        var tags = new InputAction { Name = "In", InputParameters = { new InputActionParameter { Name = "Tags", InputType = InputActionTypes.Tags } } };
        // A Tags input is listed as a single Text local rather than a list.
        Assert.Contains(tags.GetLocalVariables(), m => m.Name == "Tags" && m.Type == ActionVariableTypes.Text);
    }

    [Fact]
    public void F4_PassesVariableMetadataDownAFlow()
    {
        var alert = new AlertAction { Name = "A" };
        var check = new IfAction { Name = "If", Action = alert };
        var user = new UserAction { Name = "U", Action = check };
        user.OutgoingVariablesMeta.Add(new ActionVariableMeta(user, "X", "X", "X"));
        user.OutgoingCascadedVariablesMeta.Add(new ActionVariableMeta(user, "C", "C", "C", ActionVariableTypes.DataTable));

        user.PassOnVariables(new(), new(), new());

        // Plain outgoing metadata reaches only the direct child, while cascaded metadata carries
        // on to grandchildren. The If gets one of each; the alert gets only the cascaded one.
        Assert.Equal((1, 1), (check.IncomingVariableMeta.Count, check.IncomingCascadedVariablesMeta.Count));
        Assert.Equal((0, 1), (alert.IncomingVariableMeta.Count, alert.IncomingCascadedVariablesMeta.Count));
        // The cascaded DataTable variable counts as a collection variable and not as a data
        // variable.
        Assert.Single(alert.GetCollectionVariables());
        Assert.Empty(alert.GetDataVariables());
        // GetActionVariables on the If returns both incoming entries, and the overload with a
        // predicate narrows them by name.
        Assert.Equal(2, check.GetActionVariables().Count);
        Assert.Single(check.GetActionVariables(m => m.Name == "X"));
    }

    [Fact]
    public void F4_LoopIndexVariablesReachOnlyTheBody()
    {
        var after = new AlertAction { Name = "After" };
        var body = new AlertAction { Name = "Body" };
        var loop = new LoopAction { Name = "L", LoopType = LoopTypes.Text, Action = after, SecondAction = body };
        // The index variables are set on the loop by hand before the walk, so there is metadata to
        // hand on.
        loop.OutgoingIndexVariablesMeta = loop.GetIndexVariables();

        new UserAction { Name = "U", Action = loop }.PassOnVariables(new(), new(), new());

        // During PassOnVariables a loop hands its index variables to its SecondAction, the body,
        // and not to its Action, which runs after the loop.
        Assert.Single(body.IncomingIndexVariablesMeta);
        Assert.Empty(after.IncomingIndexVariablesMeta);

        // Calling PassOnIndexVariables on the loop directly does deliver one to the Action side.
        loop.PassOnIndexVariables(new List<ActionVariableMeta>());
        Assert.Single(after.IncomingIndexVariablesMeta);
    }

    [Fact]
    public void F5_HoldsRuntimeValuesAlongAFlow()
    {
        var alert = new AlertAction { Name = "A" };
        var ret = new ReturnAction { Name = "R" };
        var check = new IfAction { Name = "If", Action = alert, SecondAction = ret };
        var meta = new ActionVariableMeta(check, "Total", "Total", "Total", ActionVariableTypes.Number);

        // The If receives one index variable built on the meta, and UpdateVariable then finds it
        // by the meta's ID and stores 42 in it.
        check.PassOnIndexVariables(new List<ActionVariable> { new(check, meta, "Index") });
        check.UpdateVariable(meta.ID, 42);

        // The return sees the updated value, and the alert sees the variable under an "Index:"
        // prefix, so both children share what was passed into their parent.
        Assert.Equal(42, ret.GetIncomingVariables().Single().Variable);
        Assert.Equal("Index:Total", alert.GetAllVariables().Single().Name);

        alert.LocalVariables.Add(new ActionVariable(alert, "x", 1, ActionVariableTypes.Number));
        ret.LocalVariables.Add(new ActionVariable(ret, "y", 2, ActionVariableTypes.Number));
        // Cleaning the If empties the locals of both of its children.
        check.CleanLocalVariables();
        Assert.Empty(alert.LocalVariables);
        Assert.Empty(ret.LocalVariables);

        // An update-list action with no children must clean without throwing.
        new UpdateEntityListAction { Name = "New" }.CleanLocalVariables();
    }

    [Fact]
    public void F6_FindsAndRenamesVariableUse()
    {
        var alert = new AlertAction { Name = "A" };
        alert.Message.Value = "$$Local:Total$$";
        var user = new UserAction { Name = "U", Action = alert };
        var meta = new ActionVariableMeta(user, "Total", "Total", "Total");

        // A reference is written as $$Local:Name$$ inside a parameter value. Searching from the
        // root finds the alert's message one level down.
        Assert.Single(user.VariableIsInUse(meta));

        alert.Message.Value = "$$Local:Total.Value";
        // Two worked cases: "$$Local:Total.Value" becomes "$$Local:Sum.Value", and "Sum:
        // $$Local:Total$$" becomes "Sum: $$Local:Sum$$". The closing $$ is kept where the text had
        // it and left out where it did not.
        user.VariableNameIsInUse("$$Local:Total$$", "$$Local:Sum");
        Assert.Equal("$$Local:Sum.Value", alert.Message.Value);

        alert.Message.Value = "Sum: $$Local:Total$$";
        user.VariableNameIsInUse("$$Local:Total$$", "$$Local:Sum");
        Assert.Equal("Sum: $$Local:Sum$$", alert.Message.Value);

        alert.Action = new LoadingAction { Name = "Hide" };
        // A LoadingAction in the chain must not stop the search, and a name nobody uses gives an
        // empty result.
        Assert.Empty(user.VariableNameIsInUse("x"));

        var update = new UpdateEntityListAction { Name = "Upd" };
        // An action with no children or parameters in use reports no uses by name or by id.
        Assert.Empty(update.VariableNameIsInUse("x"));
        Assert.Empty(update.VariableIdInUse("x"));

        var loop = new LoopAction { Name = "L", LoopTarget = "var-1" };
        // A loop's LoopTarget counts as a use of that variable id.
        Assert.Single(new UserAction { Name = "U", Action = loop }.VariableIdInUse("var-1"));
    }

    [Fact]
    public void F7_FindsReferencesToActionsEntitiesAndLookups()
    {
        var brk = new BreakLoop { Name = "B1", LoopTarget = "L1" };
        var cont = new ContinueLoop { Name = "C1", LoopTarget = "L1" };
        var check = new IfAction { Name = "If", Action = brk, SecondAction = cont };
        var user = new UserAction { Name = "U", Action = check };

        // BreakLoop and ContinueLoop point at a loop by its name through LoopTarget. The search
        // returns both hits in tree order, each carrying the node that holds the reference.
        Assert.Equal(new IAction[] { brk, cont }, user.ActionIdInUse("L1").Select(l => l.Action));

        check.Action = new GetEntityAction { Name = "G", TargetName = "Order" };
        check.SecondAction = new GetLookupAction { Name = "Look", TargetName = "Cities" };
        // Entity and lookup searches report where a name is used; the lookup hit names the
        // TargetName property, and an unused lookup gives nothing.
        Assert.Single(user.BusinessEntityInUse("Order"));
        Assert.Equal("TargetName", user.LookupNameIsInUse("Cities").Single().PropertyName);
        Assert.Empty(user.LookupNameIsInUse("Countries"));
    }

    [Fact]
    public void F8_RenamesAnAction()
    {
        var update = new UpdateEntityAction { Name = "Upd1", TargetName = "Order" };
        update.OutgoingVariablesMeta = update.GetLocalVariables();

        // SetName strips the space, so "Upd 2" becomes "Upd2". It also rewrites the SourceAction
        // of the outgoing metadata, keeping its ":Order" target suffix.
        update.SetName("Upd 2");

        Assert.Equal("Upd2", update.Name);
        Assert.Equal("Upd2:Order", update.OutgoingVariablesMeta.Single(m => m.Name == "Result").SourceAction);
    }

    [Fact]
    public void F9_WalksAFlowAndKeepsParentLinks()
    {
        var input = new InputAction { Name = "In" };
        var alert = new AlertAction { Name = "A" };
        var inner = new IfAction { Name = "Inner", Action = alert, SecondAction = input };
        var body = new AlertAction { Name = "Body", Action = inner };
        var loop = new LoopAction { Name = "L", SecondAction = body };
        var method = new MethodAction { Name = "M", Action = loop };

        // Assigning Action or SecondAction sets the child's Parent.
        Assert.Same(loop, body.Parent);
        Assert.Same(inner, input.Parent);
        // Expected order is depth-first with children before their parent and Action before
        // SecondAction, ending with the root: alert, input, inner, body, loop, method.
        Assert.Equal(new IAction[] { alert, input, inner, body, loop, method }, method.GetAllChildActions());
        // Only the InputAction in the tree counts as interactive.
        Assert.Equal(new object[] { input }, method.GetInteractiveActions());
        Assert.Same(input, method.GetActionById(input.ActionId));
        Assert.True(method.IsTypeInChain<InputAction>());
        Assert.False(method.IsTypeInChain<ReturnAction>());
        Assert.True(method.IsChildInChain(alert));
        Assert.True(method.IsChildInChain(input));
        Assert.Equal(new[] { inner }, method.GetChildrenOfType<IfAction>());

        var loops = new List<LoopAction>();
        ((BaseAction)body).GetLoopsInChain(ref loops);
        Assert.Equal(new[] { loop }, loops);

        // Setting a slot to null clears the Parent link of the child that was removed.
        loop.SecondAction = null;
        Assert.Null(body.Parent);
        inner.Action = null;
        Assert.Null(alert.Parent);
    }

    [Fact]
    public void F10_BreaksOrContinuesTheNamedParentLoop()
    {
        var brk = new BreakLoop { Name = "B" };
        var inner = new LoopAction { Name = "Inner", SecondAction = brk };
        var outer = new LoopAction { Name = "Outer", SecondAction = inner };

        // The break and continue targets are chosen by loop name. Breaking "Outer" sets
        // Outer.Break and leaves Inner alone, while continuing "Inner" sets Inner.Continue.
        brk.SetParentLoopToBreak("Outer");
        brk.SetParentLoopToContinue("Inner");

        Assert.True(outer.Break);
        Assert.False(inner.Break);
        Assert.True(inner.Continue);
        // With the name "None", Inner is still not marked to break.
        brk.SetParentLoopToBreak("None");
        Assert.False(inner.Break);
    }

    [Fact]
    public void F11_LaysOutAFlowGraph()
    {
        var alert = new AlertAction { Name = "A" };
        var ret = new ReturnAction { Name = "R" };
        var check = new IfAction { Name = "If", Action = alert, SecondAction = ret };
        var user = new UserAction { Name = "U", Action = check };

        user.SetChildPosition(0, 0);

        // From (0,0) each level steps 250px to the right and the SecondAction branch drops 200px.
        // That puts the If at left 250, the alert at left 500 and top 0, and the return at left
        // 500 and top 200.
        Assert.Equal(("0px", "250px"), (check.Position.Top, check.Position.Left));
        Assert.Equal(("0px", "500px"), (alert.Position.Top, alert.Position.Left));
        Assert.Equal(("200px", "500px"), (ret.Position.Top, ret.Position.Left));

        // The return is moved onto the alert's spot, and CorrectChildPosition, which collects
        // placed nodes in the ref list, pushes it back down to 200px.
        ret.Position = new GraphPosition { Top = "0px", Left = "500px" };
        var placed = new List<INodeGraph>();
        user.CorrectChildPosition(ref placed);
        Assert.Equal("200px", ret.Position.Top);
    }

    [Fact]
    public void F12_SavesAndLoadsAFlow()
    {
        var alert = new AlertAction { Name = "A" };
        var check = new IfAction { Name = "If", Action = alert, SecondAction = new ReturnAction { Name = "R" } };
        var user = new UserAction { Name = "U", Action = check };
        user.SetChildPosition(0, 0);
        // With TypeNameHandling.Auto, Json.NET writes a $type wherever the stored object differs
        // from the declared type, so Action and SecondAction come back as their concrete classes.
        var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        var back = JsonConvert.DeserializeObject<UserAction>(JsonConvert.SerializeObject(user, settings), settings);

        var backIf = Assert.IsType<IfAction>(back.Action);
        var backReturn = Assert.IsType<ReturnAction>(backIf.SecondAction);
        Assert.Equal(("R", "200px", "500px"), (backReturn.Name, backReturn.Position.Top, backReturn.Position.Left));
        // ActionId and positions survive the trip. The Parent links must point at the newly
        // created objects, so they are set again on load.
        Assert.Equal(check.ActionId, backIf.ActionId);
        Assert.Same(backIf, backReturn.Parent);
        Assert.Same(back, backIf.Parent);
    }

    [Fact]
    public void F12_ReadsActionsFromXml()
    {
        var doc = new XmlDocument();
        doc.LoadXml("<Menu><Visible methodName=\"Check\" methodId=\"m1\" isActive=\"true\" /></Menu>");

        var caller = doc.DocumentElement.TryGetMethodAction("Visible");
        // The attributes of the named child element fill a MethodCallerAction. WaitForCompletion
        // comes out true though the XML does not set it, and a missing element gives null.
        Assert.Equal(("Check", "m1", true, true), (caller.MethodName, caller.MethodId, caller.IsActive, caller.WaitForCompletion));
        Assert.Null(doc.DocumentElement.TryGetMethodAction("Missing"));
        Assert.Equal("m1", doc.DocumentElement.TryParse<MethodCallerAction>("Visible").MethodId);
        // A serializer assembly that another test is still generating cannot list all its types yet.
        static Type[] LoadedTypes(System.Reflection.Assembly a)
        {
            // ReflectionTypeLoadException.Types holds null in place of each type that failed to
            // load, so the nulls are dropped and the loaded types are kept.
            try { return a.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
        // Counts the dynamic assemblies that contain a generated serializer for
        // MethodCallerAction.
        static int GeneratedSerializers() => AppDomain.CurrentDomain.GetAssemblies()
            .Count(a => a.IsDynamic && LoadedTypes(a).Any(t => t.Name == "MethodCallerActionSerializer"));
        var generated = GeneratedSerializers();
        doc.DocumentElement.TryGetMethodAction("Visible");
        doc.DocumentElement.TryParse<MethodCallerAction>("Visible");
        // Reading the same element again, by both routes, must not add another generated
        // serializer assembly. The count before and after has to match.
        Assert.Equal(generated, GeneratedSerializers());

        // The XML of a DataParserAction carries its type name.
        Assert.Contains("DataParserAction", ToXml(new DataParserAction { Name = "P" }));

        var meta = new ActionVariableMeta { Name = "Rows" };
        meta.DatatableColumns.Add("Id");
        // DatatableColumns must survive an XML round trip.
        Assert.Equal("Id", FromXml<ActionVariableMeta>(ToXml(meta)).DatatableColumns.Single());
    }

    [Fact]
    public void F13_ActionListTellsItsOwnerOfChanges()
    {
        var list = new SilverActions();
        var alert = new AlertAction { Name = "A" };
        list.Actions.Add(alert);
        list.AcceptChanges();

        alert.Description = "changed";

        // Once AcceptChanges has reset the flag, an edit to an action added through Actions.Add
        // marks the list changed.
        Assert.True(list.IsChanged);

        var given = new AlertAction { Name = "G" };
        var assigned = new SilverActions { Actions = new() { given } };
        assigned.AcceptChanges();
        given.Description = "changed";
        // An action supplied in a list assigned at construction is watched the same way.
        Assert.True(assigned.IsChanged);
    }
}
