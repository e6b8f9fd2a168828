/*
 * Maps a Panoramio element with a photoListUrl attribute and a Parameters wrapper. This Parameter
 * is the plain name and value class defined here, distinct from the edit-model Parameter types.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
	[XmlRoot(ElementName = "Parameter")]
	public class Parameter
	{

		[XmlAttribute(AttributeName = "name")]
		public string Name { get; set; }
		[XmlAttribute (AttributeName = "value")]
		public string Value { get; set; }
	}

	[XmlRoot(ElementName = "Parameters")]
	public class Parameters
	{

		/// <summary>
		/// A single Parameter property rather than a list, so this wrapper models one name and
		/// value pair.
		/// </summary>
		[XmlElement(ElementName = "Parameter")]
		public Parameter Parameter { get; set; }
	}

	[XmlRoot(ElementName = "Panoramio")]
	public class Panoramio
	{

		[XmlElement(ElementName = "Parameters")]
		public Parameters Parameters { get; set; }
		[XmlAttribute (AttributeName = "photoListUrl")]
		public string PhotoListUrl { get; set; }
	}

}
