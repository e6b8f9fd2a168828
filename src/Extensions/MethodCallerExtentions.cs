using Newtonsoft.Json;
using Silver.Models.Actions;
using System.Collections.Concurrent;
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.Extensions
{
    public static class MethodCallerExtentions
    {
        /// <summary>
        /// A serializer built with overrides is not cached by the framework and each one loads a
        /// new assembly, so one is kept per type and root name.
        /// </summary>
        private static readonly ConcurrentDictionary<(Type, string), XmlSerializer> Serializers = new();

        public static MethodCallerAction TryGetMethodAction(this XmlNode node, string nodeName)
        {
            var targetNode = node.SelectSingleNode(nodeName);
            if (targetNode != null)
            {
                // The override makes the serializer accept an element named nodeName as the root,
                // with no namespace, instead of the name MethodCallerAction would otherwise
                // expect.
                var xOver = new XmlAttributeOverrides();
                var root = new XmlAttributes
                {
                    XmlRoot = new XmlRootAttribute(nodeName) { Namespace = "" },
                };
                xOver.Add(typeof(MethodCallerAction), root);
                var serializer = Serializers.GetOrAdd((typeof(MethodCallerAction), nodeName), _ => new XmlSerializer(typeof(MethodCallerAction), xOver));
                return (MethodCallerAction)serializer.Deserialize(new XmlNodeReader(targetNode));
            }
            // Returns null when no node matches nodeName.
            return null;
        }

        public static T TryParse<T>(this XmlNode node, string nodeName = null)
        {
            // With no nodeName, the given node itself is read, and the type's own root name
            // applies.
            var targetNode = nodeName != null ? node.SelectSingleNode(nodeName) : node;
            if (targetNode != null)
            {
                var xOver = new XmlAttributeOverrides();
                if (nodeName != null)
                {
                    var root = new XmlAttributes
                    {
                        XmlRoot = new XmlRootAttribute(nodeName) { Namespace = "" },
                    };
                    xOver.Add(typeof(T), root);
                }
                var serializer = Serializers.GetOrAdd((typeof(T), nodeName), _ => new XmlSerializer(typeof(T), xOver));
                return (T)serializer.Deserialize(new XmlNodeReader(targetNode));
            }
            // A missing node gives default(T): null for reference types, zero or empty for value
            // types.
            return default(T);
        }

    }
}
