using System.Xml.Serialization;

namespace Silver.Models.Tests;

/// <summary>
/// Writes and reads a model with XmlSerializer, as a caller saving definitions does.
/// </summary>
internal static class Xml
{
    public static string ToXml<T>(T model)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, model);
        return writer.ToString();
    }

    public static T FromXml<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
}
