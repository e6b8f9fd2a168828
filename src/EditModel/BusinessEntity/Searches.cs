/*
 * Wraps a single Search model under a <Searches> element. It holds one object rather than a list,
 * assigned through the base SetValue helper.
 */
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "Searches")]
		public class Searches : BaseEditModel
		{
				#region Properties

				private Search search;
				[XmlElement(ElementName = "Search")]
				public Search Search
				{
						get { return search; }
						set { SetValue(ref search, value); }
				}

				#endregion
		}

}
