/*
 * Pins down, through xUnit facts, what the UI and configuration models produce. It covers inline
 * CSS and grid template strings, container templates and their JSON round trip, panel placement
 * and change tracking, authorization profile validation and XML storage, menus, parameters,
 * navigation targets, layout template routing, view layout XML, progress reporting and small
 * view-state models. Each fact builds its own objects, so no state is shared and the facts can run
 * in any order. XML goes through ToXml and FromXml from the statically imported Xml helper, and
 * most round-trip checks inspect the written XML and also read it back. Aliases bind
 * SilverParameter and SilverParameters to the SilverModels namespace, so U11 writes the navigation
 * parameter with its namespace.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Silver.Models.Authorizations;
using Silver.Models.Dashboard;
using Silver.Models.Dashboard.Grid;
using Silver.Models.EditModel;
using Silver.Models.EditModel.BasementCalls;
using Silver.Models.Layouts;
using Silver.Models.Navigation;
using Silver.Models.NewSolutionInputModels;
using Silver.Models.SilverMenus;
using Silver.Models.Template;
using Silver.Models.ViewModels;
using LookupAppend = Silver.Models.EditModel.Lookup.LookupAppend;
using SilverParameter = Silver.Models.SilverModels.SilverParameter;
using SilverParameters = Silver.Models.SilverModels.SilverParameters;
using static Silver.Models.Tests.Xml;

namespace Silver.Models.Tests;

public class UiModelTests
{
    [Fact]
    public void U1_BuildsInlineCss()
    {
        // A fractional decimal keeps its fraction and its unit: 12.5 with rem gives 12.5rem.
        Assert.Equal("12.5rem", new Sizing { Value = 12.5m, Type = "rem" }.GetStyleValueString());

        var style = new UiStyleBase { FontColor = "red", FontWeight = 700 };
        // Values with no Type, such as the margin and padding below, are expected to come out in
        // px.
        style.Width.Value = 50;
        style.Width.Type = "%";
        style.Margin.All.Value = 4;
        style.Margin.Top.Value = 9;
        style.Padding.Left.Value = 2;

        // Margin.All of 4 yields only margin:4px with no margin-top, so the shorthand is expected
        // to win over the Top value of 9. Padding.Left of 2 has no All value beside it and prints
        // as padding-left:2px.
        Assert.Equal("color:red;font-weight:700;width:50%;margin:4px;padding-left:2px;", style.GetStyleString(includeBorder: false));
        // A style with nothing set yields an empty string, with no separators.
        Assert.Equal("", new UiStyleBase().GetStyleString(false));

        var pulled = new UiStyleBase();
        pulled.Margin.Top.Value = -8;
        // A negative value still counts as set, so -8 prints as margin-top:-8px and HasActiveValue
        // reports true.
        Assert.Equal("margin-top:-8px;", pulled.GetStyleString(false));
        Assert.True(pulled.Margin.HasActiveValue);

        var borders = new Bordering();
        borders.All.BorderStyle = "solid";
        borders.Top.Value = 2;
        borders.RadiusLT.Value = 4;
        borders.RadiusLT.Type = "rem";
        // Borders use their own format: a reset to 0px, then the All style, then one line per side
        // joined by Environment.NewLine, each with !important. The side given a width gets both
        // width and style, the others only the inherited style, and the corner radius comes last
        // without !important.
        Assert.Equal("border:0px !important;border-style:solid !important;" + Environment.NewLine
            + "border-top:2px !important;border-top-style:solid !important;" + Environment.NewLine
            + "border-right-style:solid !important;" + Environment.NewLine
            + "border-bottom-style:solid !important;" + Environment.NewLine
            + "border-left-style:solid !important;" + Environment.NewLine
            + "border-top-left-radius:4px;", borders.GetStyleString());
    }

    [Fact]
    public void U2_BuildsCardTemplates()
    {
        var splitter = new SplitterContainer(true);
        // Passing true fills a container with default children: two sides with placeholders SizeA
        // and SizeB for a splitter, and a single TabContainer for tabs.
        Assert.Equal(new[] { "SizeA", "SizeB" }, splitter.Controls.Cast<BeContainer>().Select(c => c.ContainerPlaceHolder));
        Assert.IsType<TabContainer>(Assert.Single(new TabsContainer(true).Controls));
        // Type reports the class name as a plain string.
        Assert.Equal("SplitterContainer", splitter.Type);

        var button = new CardButton { Action = "Save" };
        // GetButtonMode maps Action onto the enum by exact, case-sensitive name, so lowercase save
        // throws ArgumentException.
        Assert.Equal(CardButton.BeViewButtonMode.Save, button.GetButtonMode());
        Assert.Throws<ArgumentException>(() => new CardButton { Action = "save" }.GetButtonMode());

        // TypeNameHandling.Auto writes a $type entry when a value's runtime type differs from its
        // declared type, which lets the SplitterSideContainer held in Controls come back as that
        // subclass.
        var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
        var json = JsonConvert.SerializeObject(new BeContainer(), settings);
        // An empty container must serialize without Style or Controls keys.
        Assert.DoesNotContain("\"Style\"", json);
        Assert.DoesNotContain("\"Controls\"", json);

        // Resizable is set to false and checked after the round trip, and ControlId must match
        // too. Together they show the splitter and its side are restored from the JSON.
        var side = (SplitterSideContainer)splitter.Controls[0];
        side.Resizable = false;
        var back = JsonConvert.DeserializeObject<SplitterContainer>(JsonConvert.SerializeObject(splitter, settings), settings);
        Assert.False(((SplitterSideContainer)back.Controls[0]).Resizable);
        Assert.Equal(splitter.ControlId, back.ControlId);
    }

    [Fact]
    public void U3_BuildsCssGridTemplates()
    {
        var layout = new GridLayoutModel();
        // Three identical 1fr columns are expected to fold into repeat(3,1fr).
        for (var i = 0; i < 3; i++)
        {
            layout.Columns.Add(new Dashboard.Grid.GridCellTemplateModel { Size = new Sizing { Value = 1, Type = "fr" } });
        }
        layout.Rows.Add(new Dashboard.Grid.GridCellTemplateModel { Size = new Sizing { Value = 1, Type = "fr" } });
        // A minmax row takes its bounds from MinSize and MaxSize. MinSize has no Type, so 100
        // becomes 100px, giving minmax(100px,1fr).
        layout.Rows.Add(new Dashboard.Grid.GridCellTemplateModel
        {
            Size = new Sizing { Type = "minmax" },
            MinSize = new Sizing { Value = 100 },
            MaxSize = new Sizing { Value = 1, Type = "fr" }
        });

        Assert.Equal("repeat(3,1fr)", layout.GetColumnGridTemplate());
        // The two rows differ, so they are listed with spaces instead of folded into repeat.
        Assert.Equal("1fr minmax(100px,1fr)", layout.GetRowGridTemplate());
        // A layout with no rows yields an empty template.
        Assert.Equal("", new GridLayoutModel().GetRowGridTemplate());
        // fit-content takes its argument from MaxSize, here 20 with % giving fit-content(20%).
        Assert.Equal("fit-content(20%)", new Dashboard.Grid.GridCellTemplateModel { Size = new Sizing { Type = "fit-content" }, MaxSize = new Sizing { Value = 20, Type = "%" } }.GetSizing());
    }

    [Fact]
    public void U4_PlacesDashboardCellsAndPanels()
    {
        // LayoutTypeName names the cell kind, and the base item reports fixed placeholder text.
        Assert.Equal("Text", new GridTextItem().LayoutTypeName);
        Assert.Equal("Not implemented", new GridBaseItem().LayoutTypeName);
        // IsMethodSelected holds only once MethodId parses as a Guid, so non-Guid text counts as
        // no method.
        var source = new GridSourceBaseItem { SourceMethodAction = new Actions.MethodCallerAction { MethodId = "not-a-guid" } };
        Assert.False(source.IsMethodSelected());
        source.SourceMethodAction.MethodId = Guid.NewGuid().ToString();
        Assert.True(source.IsMethodSelected());

        // Positions shift by one and sizes double: Column 2 becomes GridColumn 3, SizeX 3 spans 6,
        // Row 1 becomes GridRow 2 and SizeY 2 spans 4.
        var panel = new SilverPanelModel { Column = 2, SizeX = 3, Row = 1, SizeY = 2 };
        Assert.Equal((3, 6, 2, 4), (panel.GridColumn, panel.GridColumnSpan, panel.GridRow, panel.GridRowSpan));
        // The copy constructor keeps the Id and the size, seen in the span of 6.
        var copy = new SilverPanelModel(panel);
        Assert.Equal((panel.Id, 6), (copy.Id, copy.GridColumnSpan));

        // After AcceptChanges, a PropertyChanged call on a contained panel must mark the layout
        // changed. This holds for a panel added to Panels later and for one given in the
        // initializer's list.
        var layout = new DashboardMainLayout();
        layout.Panels.Add(panel);
        layout.AcceptChanges();
        panel.PropertyChanged();
        Assert.True(layout.IsChanged);

        var loaded = new DashboardMainLayout { Panels = new() { copy } };
        loaded.AcceptChanges();
        copy.PropertyChanged();
        Assert.True(loaded.IsChanged);
    }

    /// <summary>
    /// Builds an OAuth2 profile that passes validation, test endpoint included. Each call returns a
    /// new instance, so facts can change it freely.
    /// </summary>
    private static AuthorizationProfile ValidOAuthProfile() => new()
    {
        Name = "Erp",
        OAuth2 = new OAuth2AuthorizationSettings
        {
            ClientId = "client",
            ClientSecret = "secret",
            TokenEndpoint = "https://login.example/token",
            AuthorizationEndpoint = "https://login.example/authorize"
        },
        Test = new AuthorizationTestSettings { Endpoint = "https://api.example/me" }
    };

    [Fact]
    public void U5_ValidatesAuthorizationProfiles()
    {
        // Validate returns message strings, and an empty profile collects several at once, so
        // checking goes on past the first failure.
        var errors = AuthorizationProfileValidation.Validate(new AuthorizationProfile());
        Assert.Contains("Profile name is required.", errors);
        Assert.Contains("Client ID is required.", errors);
        Assert.Contains("Token endpoint is required.", errors);

        // forTest adds the need for a test endpoint, which this profile has.
        Assert.Empty(AuthorizationProfileValidation.Validate(ValidOAuthProfile(), forTest: true));

        // Two otherwise valid profiles with one name yield exactly the uniqueness message. A null
        // solution yields no messages rather than throwing.
        var solution = new SolutionAuthorizations();
        solution.Profiles.Add(ValidOAuthProfile());
        solution.Profiles.Add(ValidOAuthProfile());
        Assert.Equal(new[] { "Authorization profile names must be unique." }, AuthorizationProfileValidation.Validate(solution));
        Assert.Empty(AuthorizationProfileValidation.Validate((SolutionAuthorizations)null));
    }

    [Fact]
    public void U5_EachProfileTypeHasItsChecks()
    {
        // Type None needs only a name, even with forTest.
        var none = new AuthorizationProfile { Name = "Open", Type = AuthorizationType.None };
        Assert.Empty(AuthorizationProfileValidation.Validate(none, forTest: true));
        var basic = new AuthorizationProfile { Name = "B", Type = AuthorizationType.Basic, AppCredentials = new AuthorizationCredentials { Username = "a:b", Password = "p" } };
        // Expected order: the type-specific check comes before the test-endpoint check. A colon in
        // a Basic username is refused, since Basic credentials join username and password with a
        // colon.
        Assert.Equal(new[] { "Basic authentication username cannot contain a colon.", "Test endpoint is required." }, AuthorizationProfileValidation.Validate(basic, forTest: true));
        var bearer = new AuthorizationProfile { Name = "T", Type = AuthorizationType.BearerToken, AppCredentials = new AuthorizationCredentials { BearerToken = "Bearer x" } };
        // The bearer token must be the bare value, so a Bearer prefix or any space is refused.
        Assert.Contains("Enter the bearer token without spaces or the Bearer prefix.", AuthorizationProfileValidation.Validate(bearer));
        // Key holds the header name: X Key fails the header-name rule, and with no value set the
        // value check fails too.
        var apiKey = new AuthorizationProfile { Name = "K", Type = AuthorizationType.ApiKey, ApiKey = new ApiKeyAuthorizationSettings { Key = "X Key" } };
        Assert.Contains("API key header name must be a valid HTTP header name.", AuthorizationProfileValidation.Validate(apiKey));
        Assert.Contains("API key value is required.", AuthorizationProfileValidation.Validate(apiKey));
        // An enum value outside the handled types ends in the unsupported-selection message.
        Assert.Contains("Select a supported authorization type, scope and provider.", AuthorizationProfileValidation.Validate(new AuthorizationProfile { Name = "X", Type = (AuthorizationType)42 }));

        // Client Credentials with no client authentication is refused, and a preset provider
        // rejects any flow other than Authorization Code.
        var clientCredentials = ValidOAuthProfile();
        clientCredentials.OAuth2.GrantType = OAuth2GrantType.ClientCredentials;
        clientCredentials.OAuth2.ClientAuthentication = OAuth2ClientAuthentication.None;
        clientCredentials.Provider = AuthorizationProvider.Google;
        var errors = AuthorizationProfileValidation.Validate(clientCredentials);
        Assert.Contains("Client Credentials requires client authentication.", errors);
        Assert.Contains("This provider preset uses Authorization Code. Select Custom for another supported provider flow.", errors);

        // Plain HTTP passes for a localhost token endpoint. For other hosts exactly one message is
        // reported, and it starts with the HTTPS rule.
        var http = ValidOAuthProfile();
        http.OAuth2.TokenEndpoint = "http://localhost:5000/token";
        Assert.Empty(AuthorizationProfileValidation.Validate(http));
        http.OAuth2.TokenEndpoint = "http://login.example/token";
        Assert.Single(AuthorizationProfileValidation.Validate(http), e => e.StartsWith("Token endpoint must be an HTTPS URL"));
    }

    [Fact]
    public void U6_SavesWhatTheScopeAllows()
    {
        var profile = ValidOAuthProfile();
        // PerUser scope makes RequiresUserAuthorization true.
        profile.Scope = AuthorizationScope.PerUser;
        profile.AppCredentials = new AuthorizationCredentials { Username = "u" };
        Assert.True(profile.RequiresUserAuthorization);
        var solution = new SolutionAuthorizations();
        solution.Profiles.Add(profile);

        // Under PerUser the XML carries the Scope attribute and leaves out AppCredentials, even
        // though a username is set.
        var xml = XElement.Parse(ToXml(solution)).Element("AuthorizationProfile");
        Assert.Equal("PerUser", (string)xml.Attribute("Scope"));
        Assert.Null(xml.Element("AppCredentials"));

        // Switching to Client Credentials turns Scope into PerApp. Scope is then left out of the
        // XML, and the app credentials set earlier are written.
        profile.OAuth2.GrantType = OAuth2GrantType.ClientCredentials;
        Assert.Equal(AuthorizationScope.PerApp, profile.Scope);
        xml = XElement.Parse(ToXml(solution)).Element("AuthorizationProfile");
        Assert.Null(xml.Attribute("Scope"));
        Assert.Equal("u", (string)xml.Element("AppCredentials").Element("Username"));

        // Reading back keeps the name, the ProfileId and the client id.
        var back = FromXml<SolutionAuthorizations>(ToXml(solution)).Profiles.Single();
        Assert.Equal(("Erp", profile.ProfileId, "client"), (back.Name, back.ProfileId, back.OAuth2.ClientId));
    }

    [Fact]
    public void U7_BuildsTheOAuthCallbackAddress()
    {
        // With a trailing slash the base path app is kept; without one the last segment is
        // replaced, as in relative-reference resolution against a base URI.
        Assert.Equal("https://host/app/api/authorizations/callback", AuthorizationCallback.GetUri("https://host/app/"));
        Assert.Equal("https://host/api/authorizations/callback", AuthorizationCallback.GetUri("https://host/app"));
    }

    [Fact]
    public void U8_ResolvesTheExactOnlineRegion()
    {
        var profile = new AuthorizationProfile
        {
            Provider = AuthorizationProvider.ExactOnline,
            OAuth2 = new OAuth2AuthorizationSettings
            {
                AuthorizationEndpoint = "https://start.exactonline.be/api/oauth2/auth",
                TokenEndpoint = "https://START.exactonline.be/api/oauth2/token"
            }
        };
        // Both endpoints sit on one host, differing only in letter case, which is accepted. The
        // result is the scheme and host root with a trailing slash.
        Assert.True(ExactOnlineEndpointResolver.TryResolveBaseUrl(profile, out var baseUrl));
        Assert.Equal("https://start.exactonline.be/", baseUrl);

        // Endpoints on different hosts do not resolve: the result is false with a null URL, and a
        // null profile also gives false.
        profile.OAuth2.TokenEndpoint = "https://start.exactonline.nl/api/oauth2/token";
        Assert.False(ExactOnlineEndpointResolver.TryResolveBaseUrl(profile, out baseUrl));
        Assert.Null(baseUrl);
        Assert.False(ExactOnlineEndpointResolver.TryResolveBaseUrl(null, out _));
    }

    [Fact]
    public void U9_EditsAndSavesMenus()
    {
        var item = new SilverMenuItem { Name = "Home" };
        // DisplayText falls back to Name until Text is set.
        Assert.Equal("Home", item.DisplayText);
        item.Text = "Start";
        Assert.Equal("Start", item.DisplayText);

        var menu = new SilverDynamicMenu { Name = "Main" };
        var menus = new SilverDynamicMenus();
        menus.Menus.Add(menu);
        var tracker = new ChangeTracker();
        // AttachTracker on the collection also reaches items added afterwards, so the new item
        // shares the tracker.
        menus.AttachTracker(tracker, true);
        menu.Items.Add(item);
        Assert.Same(tracker, item.ChangeTracker);
        // After Reset, a Reordered call alone is enough to flag a change.
        tracker.Reset();
        menu.Reordered();
        Assert.True(tracker.HasChanges);

        // A clone gets its own tracker but keeps item Ids, and an item clone keeps Text.
        var clone = menu.Clone();
        Assert.NotSame(tracker, clone.ChangeTracker);
        Assert.Equal(item.Id, clone.Items.Single().Id);
        Assert.Equal("Start", item.Clone().Text);

        // The menu element has no type attribute and items are not wrapped a second time in Items.
        // Reading back restores the menu name and the item's Text and Name.
        var xml = XElement.Parse(ToXml(menus));
        var menuXml = xml.Element("SilverDynamicMenu");
        Assert.Null(menuXml.Attribute("type"));
        Assert.Null(menuXml.Element("Items").Element("Items"));
        var back = FromXml<SilverDynamicMenus>(xml.ToString()).Menus.Single();
        Assert.Equal(("Main", "Start", "Home"), (back.Name, back.Items.Single().Text, back.Items.Single().Name));
    }

    [Fact]
    public void U10_KeepsTypedParameterValues()
    {
        // Typed values become attributes: the integer and double as plain text, and the DateTime
        // in round-trip form ending in Z for UTC.
        var parameter = new SilverParameter { Name = "n", IntValue = 5, DoubleValue = 2.5, DateTimeValue = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
        var parameters = new SilverParameters();
        parameters.Parameters.Add(parameter);
        parameters.Parameters.Add(new SilverParameter());

        var xml = XElement.Parse(ToXml(parameters));
        var first = xml.Elements("Parameter").First();
        Assert.Equal(("5", "2.5", "2024-01-02T03:04:05.0000000Z"), ((string)first.Attribute("intValue"), (string)first.Attribute("doubleValue"), (string)first.Attribute("dateTimeValue")));
        // Unset typed values are left out rather than written empty.
        Assert.Null(xml.Elements("Parameter").Last().Attribute("intValue"));
        var back = FromXml<SilverParameters>(xml.ToString()).Parameters.First();
        // Reading back restores the values and the Utc kind.
        Assert.Equal((5, 2.5, DateTimeKind.Utc), (back.IntValue.Value, back.DoubleValue.Value, back.DateTimeValue.Value.Kind));

        // ShouldSerialize is false for a parameter with nothing set and true once Value is set.
        Assert.False(new SilverParameter().ShouldSerialize());
        Assert.True(new SilverParameter { Value = "v" }.ShouldSerialize());
        // IntValueString treats whitespace as no value. Non-numeric text throws FormatException
        // while the object initializer runs.
        Assert.Null(new SilverParameter { IntValueString = " " }.IntValue);
        Assert.Throws<FormatException>(() => new SilverParameter { IntValueString = "x" });
        // The LookupAppend constructor copies FieldName to Name and FieldValue to Value.
        var fromAppend = new SilverParameter(new LookupAppend { FieldName = "City", FieldValue = "Utrecht" });
        Assert.Equal(("City", "Utrecht"), (fromAppend.Name, fromAppend.Value));
    }

    [Fact]
    public void U11_WritesANavigationTarget()
    {
        // An Application target with nothing else set writes no ControllerParameter, no Parameters
        // and no target.
        var url = new NewNavigationUrl { NavigationType = NavigationTypes.Application };
        var xml = XElement.Parse(ToXml(url));
        Assert.Null(xml.Element("ControllerParameter"));
        Assert.Null(xml.Element("Parameters"));
        Assert.Null(xml.Attribute("target"));

        // ControllerParameter and Parameters already exist on a new object, so they can be filled
        // without creating them first.
        url.ControllerParameter.Value = "Orders";
        url.Parameters.Parameters.Add(new Navigation.SilverParameter { Name = "id", Value = "1" });
        var back = FromXml<NewNavigationUrl>(ToXml(url));
        Assert.Equal(("Orders", NavigationTypes.Application), (back.ControllerParameter.Value, back.NavigationType));
        Assert.Equal("id", back.Parameters.Parameters.Single().Name);

        // A parameter element with no type reads back as BusinessEntity.
        var untyped = FromXml<NewNavigationUrl>("<NavigationUrl><Parameters><Parameter name=\"a\" value=\"b\" /></Parameters></NavigationUrl>");
        Assert.Equal(NavigationParameterType.BusinessEntity, untyped.Parameters.Parameters.Single().ParameterType);
    }

    [Fact]
    public void U12_RoutesLayoutTemplates()
    {
        // A column starts on its parent template. Under root routing, Template follows the root
        // value and ignores parent updates. Switching to parent routing shows p2, stored earlier,
        // and a later root update leaves it alone. An unknown routing such as custom keeps the
        // current Template.
        var column = new LayoutColumn("rootT", "parentT");
        Assert.Equal("parentT", column.Template);
        column.SetRouting("root");
        Assert.Equal("rootT", column.Template);
        column.SetParentValue("p2");
        Assert.Equal("rootT", column.Template);
        column.SetRouting("parent");
        column.SetRootValue("r2");
        Assert.Equal("p2", column.Template);
        column.SetRouting("custom");
        Assert.Equal("p2", column.Template);

        // A new section follows its root value, so SetRootValue changes Template. After SetRouting
        // with another value, root updates no longer reach Template.
        var section = new ColumnizeSection("rootT");
        section.SetRootValue("r3");
        Assert.Equal("r3", section.Template);
        section.SetRouting("other");
        section.SetRootValue("r4");
        Assert.Equal("r3", section.Template);

        // The section passes its Template to each column as the parent value and its root value as
        // the root value, so SetRootValue(S2) gives both columns S2.
        var byParent = new LayoutColumn("R", "P");
        byParent.SetRouting("parent");
        var byRoot = new LayoutColumn("R", "P");
        byRoot.SetRouting("root");
        var routed = new ColumnizeSection("S1") { Columns = new List<LayoutColumn> { byParent, byRoot } };
        routed.SetRootValue("S2");
        Assert.Equal(("S2", "S2"), (byParent.Template, byRoot.Template));
        // Off root routing the section Template stays S2, while S3 still reaches each column's
        // RootTemplate. So the parent-routed column keeps S2 and only the root-routed column shows
        // S3.
        routed.SetRouting("x");
        routed.SetRootValue("S3");
        Assert.Equal(("S2", "S3", "S3"), (byParent.Template, byParent.RootTemplate, byRoot.Template));

        // Template a is both root and parent of one column, yet counts once, and the column built
        // from b and c adds nothing.
        var columns = new LayoutColumns();
        columns.Columns.Add(new LayoutColumn("a", "a"));
        columns.Columns.Add(new LayoutColumn("b", "c"));
        Assert.Equal(1, columns.GetTemplateUsageCountCol("a"));
        // Sections accepts a ColumnizeSection through a collection initializer.
        Assert.IsType<ColumnizeSection>(Assert.Single(new SilverLayout { Sections = { section } }.Sections));
    }

    [Fact]
    public void U15_WritesAndReadsViewLayoutsXml()
    {
        // Covers attributes, nested spacing and the card, column, row and field nesting, plus a
        // second card with only a name.
        var field = new RowField { Source = "Name", Bold = true, Spacing = new CardSpacing { Top = "2px" } };
        var card = new CardLayout
        {
            Name = "OrderCard",
            BusinessEntity = "Order",
            CardSpacing = new CardSpacing { Top = "4px", AllCornersMatch = true },
            Dimentions = new Dimentions { Width = "300px" },
            MainColumn = new CardColumn { Rows = new List<ColumnRows> { new() { Field = new List<RowField> { field } } } }
        };
        var layouts = new ViewLayouts
        {
            CardLayouts = new CardLayouts { CardLayout = new List<CardLayout> { card, new() { Name = "Second" } } },
            GridLayouts = new GridLayouts { GridLayout = new GridLayout { Name = "OrderGrid" } }
        };

        var xml = ToXml(layouts);
        var back = FromXml<ViewLayouts>(xml);

        // Name and business entity are written as the attributes name and businessEntity.
        var element = XDocument.Parse(xml).Descendants("CardLayout").First();
        Assert.Equal(("OrderCard", "Order"), ((string)element.Attribute("name"), (string)element.Attribute("businessEntity")));
        Assert.Equal(2, back.CardLayouts.CardLayout.Count);
        var read = back.CardLayouts.CardLayout[0];
        Assert.Equal(("OrderCard", "Order", "4px", true, "300px"),
            (read.Name, read.BusinessEntity, read.CardSpacing.Top, read.CardSpacing.AllCornersMatch, read.Dimentions.Width));
        var readField = Assert.Single(Assert.Single(read.MainColumn.Rows).Field);
        Assert.Equal(("Name", true, "2px"), (readField.Source, readField.Bold, readField.Spacing.Top));
        Assert.Equal("OrderGrid", back.GridLayouts.GridLayout.Name);
    }

    [Fact]
    public void U13_ReportsProgress()
    {
        // Report adds its argument to a running count and raises OnProgressChange with the count
        // and Total, so two reports of 1 give (1,3) then (2,3). The percentage is whole-number: 2
        // of 3 gives 66, not 67.
        var progress = new SilverProgressReport { Total = 3 };
        var events = new List<(int, int)>();
        progress.OnProgressChange += (done, total) => events.Add((done, total));

        progress.Report(1);
        progress.Report(1);

        Assert.Equal(66, progress.ProgressPrecentage);
        Assert.Equal(new[] { (1, 3), (2, 3) }, events);
        Assert.Throws<DivideByZeroException>(() => new SilverProgressReport().ProgressPrecentage);
    }

    [Fact]
    public void U14_KeepsSmallViewState()
    {
        // DefaultOperator is true for the operator passed to the constructor. Setting null falls
        // back to Contains, which is not marked as default.
        var search = new SearchFieldModel("Equals");
        Assert.True(search.DefaultOperator);
        search.Operator = null;
        Assert.Equal("Contains", search.Operator);
        Assert.False(search.DefaultOperator);

        // FullName joins Name and the direction directly and DisplayName joins them with a spaced
        // dash. Ascending is the direction when none is set.
        var sort = new SortFieldsModel { Name = "Name" };
        Assert.Equal(("Nameascending", "Name - ascending"), (sort.FullName, sort.DisplayName));

        // Setting Periority and then RequiredOnly each raise PeriorityChanged, so raised reaches
        // 2. Priority 3 displays Most, and 9 has no display text.
        var state = new BeViewPeriorityState();
        var raised = 0;
        state.PeriorityChanged += () => raised++;
        state.Periority = 3;
        state.RequiredOnly = false;
        Assert.Equal(("Most", 2), (state.PeriorityDisplay, raised));
        state.Periority = 9;
        Assert.Equal("", state.PeriorityDisplay);

        // Adding to Actions after AcceptChanges marks the configurations changed.
        var configurations = new SolutionConfigurations();
        configurations.AcceptChanges();
        configurations.Actions.Add(new Actions.AlertAction());
        Assert.True(configurations.IsChanged);

        // XmlPath joins RootDestination and Xml with the platform separator, and BasementCallValue
        // puts BasementCall and a colon before the name.
        Assert.Equal(Path.Combine("root", "Xml"), new NewSolutionInputModel { RootDestination = "root" }.XmlPath);
        Assert.Equal("BasementCall:Sync", new BasementCallEditModel { Name = "Sync" }.BasementCallValue);
    }
}
