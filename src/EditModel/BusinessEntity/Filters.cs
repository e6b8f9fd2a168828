/*
 * Wraps the list of Filter entries, each emitted as a repeated <Filter> child of <Filters>.
 */
using System.Collections.ObjectModel;
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "Filters")]
		public class Filters : BaseEditModel
		{
				#region Properties

				private ObservableCollection<Filter> filter;
				[XmlElement(ElementName = "Filter")]
				public ObservableCollection<Filter> Filter
				{
						get { return filter; }
						// Null is replaced by an empty list. The previous list is unsubscribed
						// first, so it no longer reports changes to this object.
						set { if (filter != null) filter.CollectionChanged -= Property_CollectionChanged; filter = value != null ? value : new ObservableCollection<Filter>(); filter.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(filter); MarkChanged(); }
				}

				#endregion
		}

}
