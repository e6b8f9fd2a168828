using System.Xml.Serialization;
using Silver.Models.EditModel.Lookup;

namespace Silver.Models.Tests;

public class EditModelTests
{
    private static string ToXml<T>(T model)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, model);
        return writer.ToString();
    }

    private static T FromXml<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

    [Fact]
    public void M7_WritesAndReadsALookupDefinition()
    {
        var lookup = new LookUpEditModel { Name = "Cities", domainString = "OData" };
        lookup.Domain.OData.DataKeyColumnName = "Id";
        lookup.Domain.OleDB.DataKeyColumnName = "NotWritten";

        var xml = ToXml(lookup);

        Assert.Contains("<OData", xml);
        Assert.DoesNotContain("<OleDB", xml);
        Assert.DoesNotContain("allowCreate", xml);
        var back = FromXml<LookUpEditModel>(xml);
        Assert.Equal("Cities", back.Name);
        Assert.Equal("Id", back.ActiveDomain.DataKeyColumnName);
    }

    [Fact]
    public void M7_LegacyAllowCreateElementAndUnknownDomain()
    {
        var back = FromXml<LookUpEditModel>("<LookUp name=\"L\" domain=\"OleDB\"><AllowCreate>true</AllowCreate></LookUp>");
        Assert.True(back.AllowCreate);
        Assert.Contains("allowCreate=\"true\"", ToXml(back));
        Assert.DoesNotContain("<AllowCreate>", ToXml(back));

        var unknown = new LookUpEditModel { domainString = "Foo" };
        var ex = Assert.Throws<NotSupportedException>(() => unknown.GetColumns());
        Assert.Equal("Lookup editor domain 'Foo' is not supported.", ex.Message);
    }
}
