/*
 * Wraps the target search conditions as a list of Condition objects, each written as a <Condition>
 * child with its ConditionType attribute and text.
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
		[XmlRoot(ElementName = "TargetSearchConditions")]
		public class TargetSearchConditions : BaseEditModel
		{
				#region Properties

				private ObservableCollection<Condition> condition;
				[XmlElement(ElementName = "Condition")]
				public ObservableCollection<Condition> Condition
				{
						get { return condition; }
						// Null becomes an empty list. The old list is unhooked before the new one
						// is subscribed and passed to AttachTrackerToCollection.
						set { if (condition != null) condition.CollectionChanged -= Property_CollectionChanged; condition = value != null ? value : new ObservableCollection<Condition>(); condition.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(condition); MarkChanged(); }
				}

				#endregion
		}

}
