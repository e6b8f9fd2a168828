/*
 * Maps an OrderBy element that wraps a single Append child.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
	[XmlRoot(ElementName = "OrderBy")]
	public class OrderBy
	{

		[XmlElement(ElementName = "Append")]
		public Append Append { get; set; }
	}
}
