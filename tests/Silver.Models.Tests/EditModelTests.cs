/*
 * Checks the designer edit models. It covers change tracking through ChangeTracker and IsChanged,
 * and XML round trips of base entity, business entity, list, lookup, copy-action, solution,
 * building, controller and business-entity-list definitions. It also covers lookup column listing,
 * URL building, dependency selection, editor option lists, database metadata rows and connection
 * strings. Each fact builds fresh models and checks both the written XML and what FromXml gives
 * back. The using aliases choose between same-named classes in different edit-model namespaces.
 * BusinessEntityModel stands for the BusinessEntity namespace, so its Property, Label, Parameter
 * and NavigateUrl stay apart from the unqualified ones.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Xml.Linq;
using Silver.Constants;
using Silver.Models.EditModel;
using Silver.Models.EditModel.Buildings;
using Silver.Models.EditModel.CopyAction;
using LookUpEditModel = Silver.Models.EditModel.Lookup.LookUpEditModel;
using LookupAppend = Silver.Models.EditModel.Lookup.LookupAppend;
using LookupType = Silver.Models.EditModel.Lookup.LookupType;
using LookupGroupByColumnEditModel = Silver.Models.EditModel.Lookup.LookupGroupByColumnEditModel;
using LookupAggregateColumnEditModel = Silver.Models.EditModel.Lookup.LookupAggregateColumnEditModel;
using BusinessControllerEditModel = Silver.Models.EditModel.Controller.BusinessControllerEditModel;
using BusinessEntityList = Silver.Models.EditModel.SilverBusinessEntity.BusinessEntityList;
using BusinessEntityListEditModel = Silver.Models.EditModel.BusinessEnitytList.BusinessEntityListEditModel;
using BusinessEntityListProperty = Silver.Models.EditModel.BusinessEnitytList.BusinessEntityListProperty;
using Domains = Silver.Models.EditModel.Solution.Domains;
using KanbanColumn = Silver.Models.EditModel.Controller.KanbanColumn;
using KanbanModel = Silver.Models.EditModel.Controller.KanbanModel;
using MainList = Silver.Models.EditModel.SilverBusinessEntity.MainList;
using OAuth2Authentication = Silver.Models.EditModel.Solution.OAuth2Authentication;
using ODataDomains = Silver.Models.EditModel.Solution.ODataDomains;
using SASolutionEditModel = Silver.Models.EditModel.Solution.SASolutionEditModel;
using SilverBusinessEntityEditModel = Silver.Models.EditModel.SilverBusinessEntity.SilverBusinessEntityEditModel;
using SilverUserManagement = Silver.Models.EditModel.Solution.SilverUserManagement;
using SolutionDirectory = Silver.Models.EditModel.Solution.SolutionDirectory;
using SolutionDirectoryManagement = Silver.Models.EditModel.Solution.SolutionDirectoryManagement;
using Silver.Models.Enums;
using Silver.Models.Navigation;
using Silver.Models.Template;
using Silver.Models.ViewModels;
using BusinessEntityModel = Silver.Models.EditModel.BusinessEntity;
using static Silver.Models.Tests.Xml;

namespace Silver.Models.Tests;

public class EditModelTests
{
    [Fact]
    public void M1_TracksChangesAcrossNestedModels()
    {
        var url = new EditModel.NavigateUrl();
        var parameter = new NavigationParameter { Name = "a", Value = "1" };
        url.Parameter = new System.Collections.ObjectModel.ObservableCollection<NavigationParameter>();
        url.Parameter.Add(parameter);
        var tracker = new ChangeTracker();
        var changed = 0;
        tracker.Changed += () => changed++;
        // The tracker is attached with reset: true and AcceptChanges runs after it, so counting
        // starts from a clean state.
        url.AttachTracker(tracker, reset: true);
        url.AcceptChanges();
        var heard = 0;
        url.OnPropertyChanged += (_, _) => heard++;

        // Assigning the value a property already holds is not counted as a change.
        parameter.Value = "1";
        Assert.False(tracker.HasChanges);

        parameter.Value = "2";
        parameter.Value = "3";

        Assert.True(tracker.HasChanges);
        // Two real edits raise the tracker's Changed only once, while OnPropertyChanged on the URL
        // fires for each edit, so heard reaches 2.
        Assert.Equal(1, changed);
        Assert.True(url.IsChanged);
        Assert.Equal(2, heard);

        // AcceptChanges on the owner clears the tracker and the nested parameter alike.
        url.AcceptChanges();
        Assert.False(tracker.HasChanges);
        Assert.False(parameter.IsChanged);
        // After DetachTracker, edits to nested items no longer reach the tracker.
        url.DetachTracker();
        parameter.Value = "4";
        Assert.False(tracker.HasChanges);
    }

    [Fact]
    public void M1_RevalidationIsRequestedOnRelevantEdits()
    {
        var property = new Property();
        var requested = 0;
        property.RevalidateRequested += () => requested++;

        property.BaseEntityPropertyName = "Code";

        // Setting BaseEntityPropertyName raises RevalidateRequested exactly once.
        Assert.Equal(1, requested);
    }

    [Fact]
    public void M2_WritesAndReadsABaseEntityDefinition()
    {
        // ControlTypeOutput packs the control type and lookup name as "Type:Lookup", and reading
        // splits them at the colon. Input and Label both do this.
        var input = new Input { ControlTypeOutput = "CSSilverCombobox:Cities" };
        Assert.Equal(("CSSilverCombobox", "Cities"), (input.ControlType, input.LookupName));
        var label = new Label { ControlTypeOutput = "CSSilverLookUpLabel:Countries" };
        Assert.Equal(("CSSilverLookUpLabel", "Countries"), (label.ControlType, label.LookupName));

        var entity = new BaseEntityEditModel
        {
            Name = "Customer",
            Domain = new Domain { OleDB = new OleDB { DataTableName = "tblCustomer" } },
            Properties = new Properties()
        };
        entity.Properties.Property.Add(new Property { BaseEntityPropertyName = "City", DataType = "nvarchar", Input = input, Label = label });

        var xml = ToXml(entity);
        var back = FromXml<BaseEntityEditModel>(xml);

        // The domain type is taken from whichever source is set; here that is OleDB, and its table
        // name serves as the source name.
        Assert.Equal("OleDB", back.Domain.GetDomainType());
        Assert.Equal("tblCustomer", back.Domain.GetSourceName());
        var property = back.Properties.Property.Single();
        Assert.Equal(("CSSilverCombobox", "Cities"), (property.Input.ControlType, property.Input.LookupName));
        Assert.Equal("Countries", property.Label.LookupName);
        // HasNewColumn holds while the property has no DbColumnInfo, and attaching one clears it.
        Assert.True(back.Properties.HasNewColumn);
        property.DbColumnInfo = new DbColumnInfo();
        Assert.False(back.Properties.HasNewColumn);

        // A ControlType set after ControlTypeOutput is the value that gets written and read back.
        var retyped = new Input { ControlTypeOutput = "TextBox" };
        retyped.ControlType = "Numeric";
        Assert.Equal("Numeric", FromXml<Input>(ToXml(retyped)).ControlType);
    }

    [Fact]
    public void M2_DomainWithoutSourceHasNoType()
    {
        var domain = new Domain();
        // With no source set, the type is the empty string and the source name is the fixed
        // placeholder text. Setting OData makes both follow that source.
        Assert.Equal("", domain.GetDomainType());
        Assert.Equal("Unrecoginzable resource Name", domain.GetSourceName());
        domain.OData = new OData { ResourceName = "Customers" };
        Assert.Equal(("OData", "Customers"), (domain.GetDomainType(), domain.GetSourceName()));
    }

    [Fact]
    public void M3_WritesAndReadsABusinessEntityDefinition()
    {
        var entity = new BusinessEntityModel.BusinessEntityEditModel
        {
            Name = "Order",
            GoogleAddToCalendarURL = "2024-01-01;2024-01-02;Meet;Room",
            GoogleMapsProperties = "Main 1;1234;Utrecht;"
        };
        entity.BaseEntity = new();
        entity.BaseEntity.Add(new BusinessEntityModel.BaseEntity { Name = "tblOrder" });

        // Security is left out of the XML while it holds no values, and the packed maps text is
        // written as one attribute.
        var xml = XElement.Parse(ToXml(entity));
        Assert.Null(xml.Element("Security"));
        Assert.Equal("Main 1;1234;Utrecht;", (string)xml.Attribute("googleMapsProperties"));

        var back = FromXml<BusinessEntityModel.BusinessEntityEditModel>(xml.ToString());
        // The packed texts are split on read into separate properties. The second calendar part is
        // the end date and the fourth the location; the third maps part is the city.
        Assert.Equal(("2024-01-02", "Room", "Utrecht"), (back.GoogleCalendarEndDate, back.GoogleCalendarLocation, back.GoogleCity));
        Assert.Equal("tblOrder", back.BaseEntity.Single().Name);

        // Security is reachable without being assigned, and once a Delete rule is set it is
        // written as an element with a delete attribute.
        entity.Security.Delete = "Allow";
        Assert.Equal("Allow", (string)XElement.Parse(ToXml(entity)).Element("Security").Attribute("delete"));
    }

    [Fact]
    public void M3_PackedPartsAndRequiredParameters()
    {
        var entity = new BusinessEntityModel.BusinessEntityEditModel { GoogleMapsProperties = "OnlyAddress" };
        // Text with no semicolons is not split, so GoogleAddress stays null.
        Assert.Null(entity.GoogleAddress);
        // A model with none of these parts set writes neither packed attribute.
        var xml = XElement.Parse(ToXml(new BusinessEntityModel.BusinessEntityEditModel()));
        Assert.Null(xml.Attribute("googleAddToCalendarURL"));
        Assert.Null(xml.Attribute("googleMapsProperties"));

        var parameter = new BusinessEntityModel.Parameter { Name = "Order", Value = null };
        // A Parameter with a null Value fails DataAnnotations validation. FullName prefixes the
        // name with "BusinessEntity:".
        Assert.False(Validator.TryValidateObject(parameter, new ValidationContext(parameter), null, true));
        Assert.Equal("BusinessEntity:Order", parameter.FullName);

        // Setting single parts rebuilds the packed text with empty slots. The start date alone is
        // followed by three semicolons, and the city alone gives ";;Utrecht;".
        var parts = XElement.Parse(ToXml(new BusinessEntityModel.BusinessEntityEditModel { GoogleCalendarStartDate = "2024-01-01", GoogleCity = "Utrecht" }));
        Assert.Equal("2024-01-01;;;", (string)parts.Attribute("googleAddToCalendarURL"));
        Assert.Equal(";;Utrecht;", (string)parts.Attribute("googleMapsProperties"));
    }

    [Fact]
    public void M3_ColumnSortAndTriggerSettingsAreKept()
    {
        var column = FromXml<BusinessEntityModel.List>(ToXml(new BusinessEntityModel.List { ListColumnField = "Status", GroupBy = true }));
        // GroupBy and AllowGroupBy carry the same setting, so a column written with GroupBy reads
        // back with AllowGroupBy true.
        Assert.Equal(("Status", true), (column.ListColumnField, column.AllowGroupBy));

        // An Order with a direction writes orderField="true".
        Assert.Contains("orderField=\"true\"", ToXml(new BusinessEntityModel.Order { OrderMode = OrderModes.Ascending }));
        // Assigning a null Trigger list leaves it null.
        Assert.Null(new BusinessEntityModel.Triggers { Trigger = null }.Trigger);

        var url = new BusinessEntityModel.NavigateUrl { Parameter = { new BusinessEntityModel.Parameter { Name = "Controller", Value = "x.orders" } } };
        // This NavigateUrl has no ID parameter, so the URL ends in "Id=", and SetParameteValues
        // inserts an ID parameter at index 1.
        Assert.Equal("/home/orders?Id=", url.DisplayUrl);
        url.SetParameteValues();
        Assert.Equal("ID", url.Parameter[1].Name);
    }

    [Fact]
    public void M1_CollectionsReportEditsOfTheirItems()
    {
        var parameters = new BusinessEntityModel.Parameters();
        var validations = new BusinessEntityModel.Validations();
        parameters.AcceptChanges();
        validations.AcceptChanges();
        parameters.Parameter.Add(new BusinessEntityModel.Parameter());
        validations.Validation.Add(new BusinessEntityModel.Validation());
        // Adding an item to these collections after AcceptChanges marks their owner changed.
        Assert.True(parameters.IsChanged);
        Assert.True(validations.IsChanged);

        var trigger = new BusinessEntityModel.Trigger();
        var triggers = new BusinessEntityModel.Triggers { Trigger = new() { trigger } };
        triggers.AcceptChanges();
        trigger.Name = "OnSave";
        // Editing an item that was in the list at construction also reaches the owner.
        Assert.True(triggers.IsChanged);

        var orderBy = new OrderBy();
        orderBy.AcceptChanges();
        orderBy.Appends.Add(new Append { PropertyName = "Total" });
        Assert.True(orderBy.IsChanged);
        // Writing the OrderBy to XML in between must not cut the link: another Add after ToXml and
        // AcceptChanges still marks it changed.
        ToXml(orderBy);
        orderBy.AcceptChanges();
        orderBy.Appends.Add(new Append { PropertyName = "Date" });
        Assert.True(orderBy.IsChanged);

        var rest = new EditModel.Solution.EOLRestDomains { EOLRest = new() };
        rest.AcceptChanges();
        rest.EOLRest.Add(new EditModel.Solution.EOLRest());
        Assert.True(rest.IsChanged);

        var parameter = new Silver.Models.EditModel.SilverBusinessEntity.Parameter();
        var url = new Silver.Models.EditModel.SilverBusinessEntity.NavigateUrl { Parameter = new() { parameter } };
        url.AcceptChanges();
        parameter.Name = "Id";
        // An edit to a parameter inside a NavigateUrl marks the URL changed.
        Assert.True(url.IsChanged);

        var property = new Silver.Models.EditModel.SilverBusinessEntity.Property();
        string heard = null;
        property.OnPropertyChanged += (_, _) => heard = property.Name;
        property.Name = "Total";
        // The handler reads Name and sees "Total", so OnPropertyChanged fires only after the new
        // value is stored.
        Assert.Equal("Total", heard);
    }

    [Fact]
    public void M4_FindsAPropertyByNameOrEntityDotName()
    {
        var orderProperty = new BusinessEntityModel.Property { Name = "Total", BaseEntityPropertyName = "OrderTotal" };
        var baseEntity = new BusinessEntityModel.BaseEntity { Name = "Order", Property = new() { orderProperty } };
        var entity = new BusinessEntityModel.BusinessEntityEditModel { BaseEntity = new() { baseEntity } };

        // GetProperty matches either the base-entity property name alone or "Entity.Name" built
        // from the property's own name. A prefix naming an unknown entity gives null.
        Assert.Same(orderProperty, entity.GetProperty("OrderTotal"));
        Assert.Same(orderProperty, entity.GetProperty("Order.Total"));
        Assert.Null(entity.GetProperty("Customer.Total"));

        var column = new Property { BaseEntityPropertyName = "Code" };
        var table = new BaseEntityEditModel { Name = "tblOrder", Properties = new Properties() };
        table.Properties.Property.Add(column);
        entity.BaseEntities = new[] { table };
        // GetBaseProperty trims spaces and accepts a "table.column" form. An unknown table prefix
        // still finds the column by name, while a missing column gives null.
        Assert.Same(column, entity.GetBaseProperty(" Code "));
        Assert.Same(column, entity.GetBaseProperty("tblOrder.Code"));
        Assert.Same(column, entity.GetBaseProperty("Unknown.Code"));
        Assert.Null(entity.GetBaseProperty("tblOrder.Missing"));
    }

    [Fact]
    public void M5_CyclesASortDirection()
    {
        var property = new BusinessEntityModel.Property();
        // A property cycles through three states on each call: no order, then Ascending, then
        // Descending with "DESC" as DefaultSortOrder, then no order again with Order null.
        property.ToggleOrderMode();
        Assert.Equal(OrderModes.Ascending, property.Order.OrderMode);
        property.ToggleOrderMode();
        Assert.Equal("DESC", property.Order.DefaultSortOrder);
        property.ToggleOrderMode();
        Assert.Null(property.Order);

        var append = new LookupAppend();
        // A lookup append flips between two directions, and its first toggle gives Descending.
        append.ToggleOrderMode();
        Assert.Equal(OrderModes.Descending, append.OrderDirection);
        append.ToggleOrderMode();
        Assert.Equal(OrderModes.Ascending, append.OrderDirection);
    }

    [Fact]
    public void M6_WritesAndReadsABusinessEntityList()
    {
        var list = new BusinessEntityListEditModel { Name = "Orders", BusinessEntityName = "Order" };
        var kept = new BusinessEntityListProperty { BaseEntity = "Order" };
        // ApplyProperty takes the given property; Input stays null because the source left it
        // unset.
        kept.ApplyProperty(new BusinessEntityModel.Property { Name = "Total" });
        list.Properties.Add(kept);
        list.Properties.Add(new BusinessEntityListProperty { BaseEntity = "Order", Override = false });
        Assert.Null(kept.Property.Input);
        Assert.Equal("Orders", list.EditedName);

        var xml = XElement.Parse(ToXml(list));
        // Only the overriding list property is written, and an empty Domain is left out.
        Assert.Single(xml.Elements("BusinessEntityListProperty"));
        Assert.Null(xml.Element("Domain"));

        // After a where append is added, the Domain is written and its operator is read back.
        list.Domain.OleDB.QueryExtensions.Where.Appends.Add(new Append { PropertyName = "Total", Operator = "GT", PropertyValue = "10" });
        var back = FromXml<BusinessEntityListEditModel>(ToXml(list));
        Assert.Equal("Total", back.Properties.Single().Property.Name);
        Assert.Equal("GT", back.Domain.OleDB.QueryExtensions.Where.Appends.Single().Operator);
    }

    [Fact]
    public void M7_WritesAndReadsALookupDefinition()
    {
        var lookup = new LookUpEditModel { Name = "Cities", domainString = "OData" };
        lookup.Domain.OData.DataKeyColumnName = "Id";
        lookup.Domain.OleDB.DataKeyColumnName = "NotWritten";

        var xml = ToXml(lookup);

        // Only the domain named by domainString is written, so the OleDB setting is dropped. A
        // false AllowCreate writes no attribute.
        Assert.Contains("<OData", xml);
        Assert.DoesNotContain("<OleDB", xml);
        Assert.DoesNotContain("allowCreate", xml);
        var back = FromXml<LookUpEditModel>(xml);
        Assert.Equal("Cities", back.Name);
        // ActiveDomain follows domainString, so it exposes the OData key column after reading.
        Assert.Equal("Id", back.ActiveDomain.DataKeyColumnName);
    }

    [Fact]
    public void M7_LegacyAllowCreateElementAndUnknownDomain()
    {
        // The older AllowCreate element is still read, and writing turns it into an attribute.
        var back = FromXml<LookUpEditModel>("<LookUp name=\"L\" domain=\"OleDB\"><AllowCreate>true</AllowCreate></LookUp>");
        Assert.True(back.AllowCreate);
        Assert.Contains("allowCreate=\"true\"", ToXml(back));
        Assert.DoesNotContain("<AllowCreate>", ToXml(back));

        var unknown = new LookUpEditModel { domainString = "Foo" };
        // A domain name with no matching source makes GetColumns throw NotSupportedException
        // naming that domain.
        var ex = Assert.Throws<NotSupportedException>(() => unknown.GetColumns());
        Assert.Equal("Lookup editor domain 'Foo' is not supported.", ex.Message);
    }

    [Fact]
    public void M8_ListsALookupsColumns()
    {
        var lookup = new LookUpEditModel();
        var oleDb = lookup.Domain.OleDB;
        oleDb.DataKeyColumnName = "Id";
        oleDb.DataKeyDataType = "int";
        oleDb.CalculatedDisplayData = "$Name - $Code";
        oleDb.UseCalculatedDisplayData = true;
        oleDb.QueryExtensions.Select.Append.Add(new LookupAppend { FieldName = "Id" });
        oleDb.QueryExtensions.Where.Append.Add(new LookupAppend { FieldName = "Country", DataType = "string" });

        // With no display column set, "Name" is used.
        Assert.Equal("Name", lookup.ActiveDomain.DisplayDataColumnName);
        // With calculated display on, the columns are the key, the display column and then
        // "CalculatedDisplayData". The select append "Id" repeats the key and is not listed twice.
        Assert.Equal(new[] { "Id", "Name", "CalculatedDisplayData" }, lookup.GetColumns());
        // Constraint columns map the key to its data type, the display column to string and each
        // where append to its own data type.
        Assert.Equal(new Dictionary<string, string> { ["Id"] = "int", ["Name"] = "string", ["Country"] = "string" }, lookup.GetConstraintColumns());

        lookup.LookupType = LookupType.Aggregate;
        oleDb.QueryExtensions.GroupBy.Columns.Add(new LookupGroupByColumnEditModel { FieldName = "Country" });
        oleDb.QueryExtensions.Aggregate.Columns.Add(new LookupAggregateColumnEditModel { Alias = "Total" });
        // For an Aggregate lookup the columns are the group-by fields followed by the aggregate
        // aliases.
        Assert.Equal(new[] { "Country", "Total" }, lookup.GetColumns());
    }

    [Fact]
    public void M9_WritesAndReadsACopyActionDefinition()
    {
        var copy = new CopyActionEditModel { Name = "CopyOrder", Target = "Order" };
        copy.VisibleConstraints.Constraint.Add(new ConstraintEditModel { PropertyName = "Status" });
        copy.NavigateUrl.ControllerParameter = new Navigation.SilverParameter { Name = "Controller", Value = "Orders" };
        var actions = new CopyActionsEditModel();
        actions.CopyActions.Add(copy);

        // The constraint and the controller parameter of the URL both survive the round trip
        // inside the list wrapper.
        var back = FromXml<CopyActionsEditModel>(ToXml(actions)).CopyActions.Single();

        Assert.Equal(("CopyOrder", "Order"), (back.Name, back.Target));
        Assert.Equal("Status", back.VisibleConstraints.Constraint.Single().PropertyName);
        Assert.Equal("Orders", back.NavigateUrl.ControllerParameter.Value);
    }

    [Fact]
    public void M10_CopiesDefinitions()
    {
        var copy = new CopyActionEditModel { Name = "C" };
        copy.VisibleConstraints.Constraint.Add(new ConstraintEditModel { PropertyName = "Status" });
        var copyClone = copy.Clone();
        // A clone starts with no changes recorded, gets its own constraints, and records edits in
        // its own tracker.
        Assert.False(copyClone.ChangeTracker.HasChanges);
        copyClone.VisibleConstraints.Constraint[0].PropertyName = "Other";
        Assert.Equal("Status", copy.VisibleConstraints.Constraint[0].PropertyName);
        Assert.True(copyClone.ChangeTracker.HasChanges);

        var lookup = new LookUpEditModel { Name = "L", domainString = "OData" };
        var lookupClone = lookup.Clone();
        Assert.Equal(("L", "OData"), (lookupClone.Name, lookupClone.domainString));
        // A lookup clone keeps its name and domain choice but holds a separate Domain object.
        Assert.NotSame(lookup.Domain, lookupClone.Domain);

        var baseEntity = new BusinessEntityModel.BaseEntity { Name = "B", Property = new() };
        // Cloning a BaseEntity keeps the same Property list instance.
        Assert.Same(baseEntity.Property, baseEntity.Clone().Property);
    }

    [Fact]
    public void M11_BuildsANavigationUrl()
    {
        var url = new EditModel.NavigateUrl();
        url.Parameter.Add(new NavigationParameter { Name = "Controller", Value = "x.workorders" });
        url.Parameter.Add(new NavigationParameter { Name = "ID", Value = "x.12345" });
        url.Parameter.Add(new NavigationParameter { Name = "a", Value = "b" });

        // The part after the dot in the Controller value becomes the path, the ID value after its
        // dot becomes Id, and other parameters follow as name=value pairs.
        Assert.Equal("/home/workorders?Id=12345&a=b", url.DisplayUrl);

        url.ControllerIdParameter.BaseEntityName = "WorkOrder";
        url.SetParameteValues();
        // With a base entity set, SetParameteValues rewrites the ID value as
        // "BusinessEntity:WorkOrder.12345", while the displayed URL stays the same.
        Assert.Equal("BusinessEntity:WorkOrder.12345", url.Parameter[1].Value);
        Assert.Equal("/home/workorders?Id=12345&a=b", url.DisplayUrl);

        var withoutId = new EditModel.NavigateUrl();
        withoutId.Parameter.Add(new NavigationParameter { Name = "Controller", Value = "x.orders" });
        Assert.Equal("/home/orders?Id=", withoutId.DisplayUrl);
        withoutId.SetParameteValues();
        // Without an ID parameter the URL ends in "Id=", and SetParameteValues inserts one named
        // ID at index 1.
        Assert.Equal("ID", withoutId.Parameter[1].Name);
    }

    [Fact]
    public void M12_SelectsADependencyTree()
    {
        var leaf = new SilverDependencyEditModel { Name = "Leaf" };
        var branch = new SilverDependencyEditModel { Name = "Branch", Dependencies = { leaf } };
        var root = new SilverDependencyEditModel { Name = "Root", Dependencies = { branch, new SilverDependencyEditModel() } };

        Assert.Empty(root.GetSelectedTree());
        // Toggling a branch on marks its children as selected by parent. GetSelectedTree then
        // returns only the branch itself, not the leaf under it, and nothing at all before any
        // toggle.
        branch.Toggle(true);
        Assert.True(leaf.IsSelectedByParent);
        Assert.Equal(new[] { branch }, root.GetSelectedTree());

        var action = new Actions.AlertAction();
        // ModelReferenceId takes ActionId for an action and Id for other models.
        Assert.Equal(action.ActionId, new SilverDependencyEditModel { Model = action }.ModelReferenceId);
        var model = new Property();
        Assert.Equal(model.Id, new SilverDependencyEditModel { Model = model }.ModelReferenceId);
    }

    [Fact]
    public void M13_OffersEditorOptionLists()
    {
        // An OleDbImage property offers only the Thumbnail control.
        Assert.Equal(new[] { "Thumbnail" }, Input.GetInputControlTypeList("OleDbImage").Keys);
        Assert.Contains("CSSilverCombobox", Input.GetInputControlTypeList().Keys);
        Assert.Equal(new[] { "Label", "LookUpLabel" }, Label.ListOfControlTypes);
        Assert.Equal(new[] { "Default", "IconAsBoolean" }, BusinessEntityModel.Label.GetLabelViewTypes(true).Select(x => x.StringValue));
        // The data-type list holds one entry per DataTypeOptions mapping, for example bit shown
        // with the value boolean.
        Assert.Equal(SilverOptions.DataTypeOptions.Count, SilverComboBoxModel.GetListOfTypes().Count());
        Assert.Contains(ComboBoxModel.GetListOfTypes(), x => x.Text == "bit" && (string)x.Value == "boolean");
        // Each ComboBoxModel gets its own Id.
        Assert.NotEqual(new ComboBoxModel("Yes", true).Id, new ComboBoxModel("No", false).Id);
        // "3 Column" maps to "col-4". The "fr" unit is offered only among grid sizes, and two
        // absolute sizing types are listed.
        Assert.Equal("col-4", UiStyleBase.GetColumns.Single(x => x.Text == "3 Column").StringValue);
        Assert.Contains(Sizing.GetGridSizeTypes, x => x.StringValue == "fr");
        Assert.DoesNotContain(Sizing.GetSizeTypes, x => x.StringValue == "fr");
        Assert.Equal(2, Sizing.GetAbsoluteSizingTypes.Count);
        // The button modes and menu types are lists of their enum names.
        Assert.Equal(Enum.GetNames<CardButton.BeViewButtonMode>(), CardButton.GetModesList());
        Assert.Null(OAuth2Authentication.GetProvidersInfo().Single(x => x.Name == "Custom").DocumentationLink);
        Assert.Equal(Enum.GetNames<SilverMenus.MenuType>(), SilverMenus.SilverDynamicMenu.GetMenuTypeList());
        Assert.Equal(Enum.GetNames<SilverMenus.MenuItemType>(), SilverMenus.SilverDynamicMenu.GetMenuItemTypeList());
    }

    [Fact]
    public void M14_WritesAndReadsSolutionSettings()
    {
        var odata = new EditModel.Solution.OData { Identifier = "Erp", ClientID = "id", ClientSecret = "secret" };
        var solution = new SASolutionEditModel
        {
            Name = "Sales",
            Domains = new Domains { ODataDomains = new ODataDomains { OData = new() { odata } } },
            SolutionDirectoryManagement = new SolutionDirectoryManagement()
        };
        solution.SolutionDirectoryManagement.Directories.Add(new SolutionDirectory { DirectoryName = "Docs", Path = @"C:\Data" });
        var application = new SilverApplicationEditModel { Solutions = new SASolutions { Solution = new() { solution } } };

        var xml = ToXml(application);
        // The client secret is never written, so it comes back null.
        Assert.DoesNotContain("secret", xml);
        var back = FromXml<SilverApplicationEditModel>(xml).Solutions.Solution.Single();
        Assert.Equal("Erp", back.Domains.ODataDomains.OData.Single().Identifier);
        Assert.Null(back.Domains.ODataDomains.OData.Single().ClientSecret);
        // GetAbsolutePath swaps a leading directory name for that directory's Path. A name with no
        // matching directory gives the empty string.
        Assert.Equal(@"C:\Data\in\a.txt", back.SolutionDirectoryManagement.GetAbsolutePath(@"Docs\in\a.txt"));
        Assert.Equal("", back.SolutionDirectoryManagement.GetAbsolutePath(@"Other\a.txt"));

        var silverSolution = FromXml<SilverSolutionEditModel>(ToXml(new SilverSolutionEditModel { SolutionSettings = new SolutionSettings { SolutionName = "Sales" } }));
        Assert.Equal("Sales", silverSolution.SolutionSettings.SolutionName);
        var users = FromXml<SilverUserManagement>(ToXml(new SilverUserManagement { SMTPServerAddress = "smtp.local" }));
        Assert.Equal("smtp.local", users.SMTPServerAddress);
    }

    [Fact]
    public void M15_WritesAndReadsABuildingConfiguration()
    {
        var configurations = new SolutionConfigurations();
        var building = configurations.Building;
        building.Name = "Portal";
        building.DynamicMenus.Menus.Add(new SilverMenus.SilverDynamicMenu { Name = "Main" });

        var back = FromXml<BuildingEditModel>(ToXml(building));

        Assert.Equal("Portal", back.Name);
        Assert.Equal("Main", back.DynamicMenus.Menus.Single().Name);
        // Reception is present after reading even though it was never set.
        Assert.NotNull(back.Reception);

        var tracker = new ChangeTracker();
        back.AttachTracker(tracker, true);
        // Assigning DynamicMenus while a tracker is attached records a change and hands the same
        // tracker to the new menus.
        back.DynamicMenus = new SilverMenus.SilverDynamicMenus();
        Assert.True(tracker.HasChanges);
        Assert.Same(tracker, back.DynamicMenus.ChangeTracker);

        configurations.AcceptChanges();
        configurations.Building = back;
        // Replacing Building marks the configurations changed.
        Assert.True(configurations.IsChanged);
    }

    [Fact]
    public void M16_WritesAndReadsAControllerWithKanban()
    {
        var controller = new BusinessControllerEditModel { Name = "Orders", Kanban = new KanbanModel { Enable = true, HeaderField = "Title" } };
        var xml = XElement.Parse(ToXml(controller));
        // An empty column list and an unset swimlane are left out of the Kanban element.
        Assert.Null(xml.Element("Kanban").Element("KanbanColumns"));
        Assert.Null(xml.Element("Kanban").Attribute("swimlane"));

        var column = new KanbanColumn { Title = "Open" };
        column.SelectedValues.Add("New");
        controller.Kanban.KanbanColumns.Columns.Add(column);
        var back = FromXml<BusinessControllerEditModel>(ToXml(controller));

        Assert.Equal(("Orders", true, "Title"), (back.Name, back.Kanban.Enable, back.Kanban.HeaderField));
        Assert.Equal("New", back.Kanban.KanbanColumns.Columns.Single().SelectedValues.Single());
        // EventTriggers is present after reading even though it was never set.
        Assert.NotNull(back.EventTriggers);
    }

    [Fact]
    public void M17_WritesAndReadsASilverBusinessEntity()
    {
        var list = new BusinessEntityList { Name = "All", PageSize = 0 };
        var entity = new SilverBusinessEntityEditModel { Name = "Order", MainList = new MainList { BusinessEntityList = list } };
        // A PageSize of 0 is replaced by 15.
        Assert.Equal(15, list.PageSize);

        var xml = XElement.Parse(ToXml(entity));
        var listXml = xml.Element("MainList").Element("BusinessEntityList");
        Assert.Null(listXml.Element("Domain"));
        // The default page size is not written, and an empty Domain is left out.
        Assert.Null(listXml.Attribute("pageSize"));

        list.PageSize = 25;
        list.Domain.OleDB.QueryExtensions.Where.Appends.Add(new Append { PropertyName = "Status" });
        var back = FromXml<SilverBusinessEntityEditModel>(ToXml(entity)).MainList.BusinessEntityList;
        Assert.Equal(25, back.PageSize);
        Assert.Equal("Status", back.Domain.OleDB.QueryExtensions.Where.Appends.Single().PropertyName);
        // An unset OrderBy reads back as null, while a null Append list reads as empty.
        Assert.Null(back.Domain.OleDB.QueryExtensions.OrderBy);
        Assert.Empty(new Silver.Models.EditModel.SilverBusinessEntity.Parameters { Append = null }.Append);

        var prints = new Silver.Models.EditModel.SilverBusinessEntity.Prints { Print = new() { new Silver.Models.EditModel.SilverBusinessEntity.Print { Name = "Invoice" } } };
        Assert.Equal("Invoice", FromXml<Silver.Models.EditModel.SilverBusinessEntity.Prints>(ToXml(prints)).Print.Single().Name);
    }

    /// <summary>
    /// Builds one column row for Orders.Id with the given DATA_TYPE and nullability. Column_Default
    /// and DATETIME_PRECISION are empty, SEED_VALUE is DBNull and CHARACTER_MAXIMUM_LENGTH is the
    /// non-number "x".
    /// </summary>
    private static DataRow ColumnRow(string dataType, string nullable = "YES")
    {
        var table = new DataTable();
        foreach (var name in new[] { "TABLE_CATALOG", "TABLE_NAME", "COLUMN_NAME", "Column_Default", "NUMERIC_PRECISION", "SEED_VALUE", "INCREMENT_VALUE", "ORDINAL_POSITION", "DATETIME_PRECISION", "CHARACTER_MAXIMUM_LENGTH", "IS_NULLABLE", "DATA_TYPE", "TABLE_SCHEMA" })
        {
            table.Columns.Add(name);
        }
        return table.Rows.Add("Shop", "Orders", "Id", "", "10", DBNull.Value, "1", "1", "", "x", nullable, dataType, "dbo");
    }

    [Fact]
    public void M18_ReadsDatabaseMetadataRows()
    {
        var keys = new DataSet();
        var keyTable = keys.Tables.Add();
        keyTable.Columns.Add("TABLE_NAME");
        keyTable.Columns.Add("COLUMN_NAME");
        keyTable.Columns.Add("CONSTRAINT_NAME");
        keyTable.Rows.Add("Orders", "Id", "PK_Orders");

        // A key row for the same table and column makes the column both a key and primary, and
        // "YES" makes it nullable.
        var column = new DbColumnInfo(ColumnRow("bit"), keys);

        Assert.True(column.IsKey && column.IsPrimary && column.IS_NULLABLE);
        // "10" and "1" parse to numbers, while DBNull and the non-number "x" become null.
        Assert.Equal((10, (int?)null, (int?)1, (int?)null), (column.NUMERIC_PRECISION.Value, column.SEED_VALUE, column.ORDINAL_POSITION, column.CHARACTER_MAXIMUM_LENGTH));
        // A bit column maps to boolean through DataTypeOptions.
        Assert.Equal("boolean", column.GetSilverDataType());
        Assert.Equal("int", column.GetDatabaseDataType("int"));
        var text = new DbColumnInfo(ColumnRow("nvarchar"), null);
        // GetDatabaseDataType returns the type it is given, and without one an nvarchar column
        // gives string.
        Assert.Equal("int", text.GetDatabaseDataType("int"));
        Assert.Equal("string", text.GetDatabaseDataType(null));
        // nvarchar is not in DataTypeOptions yet still maps to string, boolean maps to itself, and
        // geography gives null.
        Assert.Equal("string", new DbColumnInfo(ColumnRow("nvarchar"), null).GetSilverDataType());
        Assert.Equal("boolean", new DbColumnInfo(ColumnRow("boolean"), null).GetSilverDataType());
        Assert.Null(new DbColumnInfo(ColumnRow("geography", "yes"), null).GetSilverDataType());

        Assert.Equal("Shop", new DbKeyColumnInfo(KeyColumnRow()).CONSTRAINT_CATALOG);

        var dependencyTable = new DataTable();
        dependencyTable.Columns.Add("type_desc");
        // The row has only type_desc, so Name comes out null.
        var dependency = new DatabaseObjectDependency(dependencyTable.Rows.Add("VIEW"));
        Assert.Equal(("VIEW", (string)null), (dependency.Type, dependency.Name));
    }

    private static DataRow KeyColumnRow()
    {
        var table = new DataTable();
        foreach (var name in new[] { "TABLE_CATALOG", "TABLE_NAME", "COLUMN_NAME", "CONSTRAINT_CATALOG" })
        {
            table.Columns.Add(name);
        }
        // Builds a row with the columns DbKeyColumnInfo reads, with Shop as the constraint
        // catalog.
        return table.Rows.Add("Shop", "Orders", "Id", "Shop");
    }

    [Fact]
    public void M19_BuildsConnectionStrings()
    {
        var model = new ConnectionStringBuilderModel { Server = "db", DatabaseName = "Shop" };
        // Windows authentication adds Integrated Security=SSPI. A timeout argument adds Connect
        // Timeout, and the database variant adds Initial Catalog instead.
        Assert.Equal("Provider=SQLOLEDB;Data Source=db;Integrated Security=SSPI;Connect Timeout=30;", model.BuildConnectionString(30));
        Assert.Equal("Provider=SQLOLEDB;Data Source=db;Integrated Security=SSPI;Initial Catalog=Shop;", model.BuildDatabaseConnectionString());

        model.IsWindowsAuthenticated = false;
        model.UserName = "sa";
        model.Password = "pw";
        // With Windows authentication off, User ID and Password replace Integrated Security.
        // Called with no argument, the string has no Connect Timeout.
        Assert.Equal("Provider=SQLOLEDB;Data Source=db;User ID=sa;Password=pw;", model.BuildConnectionString());
    }
}
