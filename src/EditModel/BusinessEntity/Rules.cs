/*
 * Wraps the list of Rule entries; each rule becomes a direct <Rule> child of <Rules>.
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
		[XmlRoot(ElementName = "Rules")]
		public class Rules : BaseEditModel
		{
				#region Properties

				private ObservableCollection<Rule> rule;
				[XmlElement(ElementName = "Rule")]
				public ObservableCollection<Rule> Rule
				{
						get { return rule; }
						// A null assignment yields an empty list. The old list loses its handler
						// before the new list is subscribed and tracked.
						set { if (rule != null) rule.CollectionChanged -= Property_CollectionChanged; rule = value != null ? value : new ObservableCollection<Rule>(); rule.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(rule); MarkChanged(); }
				}

				#endregion
		}

}
