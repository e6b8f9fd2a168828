using System.Xml.Serialization;
using Silver.Models.Actions;
using Silver.Models.EditModel.Lookup;

// A flow as a designer builds it: User "Start" -> If "Check" (then Alert "Hi", else Return "Done").
var alert = new AlertAction { Name = "Hi" };
var done = new ReturnAction { Name = "Done" };
var check = new IfAction { Name = "Check", Action = alert, SecondAction = done };
var start = new UserAction { Name = "Start", Action = check };

start.SetChildPosition(0, 0);
Console.WriteLine("Flow layout and validation:");
foreach (var result in start.ValidateAll())
{
    // ResultObject is typed object, so it is cast back to BaseAction to read Name and Position.
    var node = (BaseAction)result.ResultObject;
    Console.WriteLine($"  {node.Name} at top {node.Position.Top}, left {node.Position.Left}: {result.Result}");
    foreach (var error in result.Errors)
    {
        // Warning derives from Error and sits in the same Errors list, so the runtime type name is
        // what tells the two apart here.
        Console.WriteLine($"    {error.GetType().Name}: {error.Message}");
    }
}

// A lookup definition saved as XML and read back.
var lookup = new LookUpEditModel { Name = "Cities", domainString = "OleDB" };
// Domain.OleDB is filled right after construction with no assignment of its own, so the model
// already provides it.
lookup.Domain.OleDB.DataSourceName = "City";
lookup.Domain.OleDB.DataKeyColumnName = "CityId";
lookup.Domain.OleDB.DisplayDataColumnName = "CityName";
lookup.Domain.OleDB.QueryExtensions.Select.Append.Add(new LookupAppend { FieldName = "Country" });

var serializer = new XmlSerializer(typeof(LookUpEditModel));
var writer = new StringWriter();
serializer.Serialize(writer, lookup);
Console.WriteLine();
Console.WriteLine("Lookup XML:");
Console.WriteLine(writer);

var readBack = (LookUpEditModel)serializer.Deserialize(new StringReader(writer.ToString()));
Console.WriteLine();
Console.WriteLine($"Lookup {readBack.Name} read back, columns: {string.Join(", ", readBack.GetColumns())}");
