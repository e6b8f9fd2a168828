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
                return (MethodCallerAction)SerializerFor(typeof(MethodCallerAction), nodeName).Deserialize(new XmlNodeReader(targetNode));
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
                return (T)SerializerFor(typeof(T), nodeName).Deserialize(new XmlNodeReader(targetNode));
            }
            // A missing node gives default(T): null for reference types, zero or empty for value
            // types.
            return default(T);
        }

        /// <summary>
        /// The serializer for type, built once per type and root name. With a root name, the
        /// override makes it accept an element of that name as the root, with no namespace,
        /// instead of the name the type would otherwise expect.
        /// </summary>
        private static XmlSerializer SerializerFor(Type type, string rootName)
        {
            return Serializers.GetOrAdd((type, rootName), _ =>
            {
                var overrides = new XmlAttributeOverrides();
                if (rootName != null)
                {
                    overrides.Add(type, new XmlAttributes { XmlRoot = new XmlRootAttribute(rootName) { Namespace = "" } });
                }
                return new XmlSerializer(type, overrides);
            });
        }

    }
}
