/*
 * Keeps a list of plain strings, each written as its own <Condition> text element directly under
 * <RelatedEntitySearchCondition>. Unlike TargetSearchConditions, the items are strings, not
 * Condition objects, so they carry no ConditionType attribute.
 */
using System;
using System.Collections.ObjectModel;
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "RelatedEntitySearchCondition")]
		public class RelatedEntitySearchCondition : BaseEditModel
		{
				#region Properties

				private ObservableCollection<String> condition;
				[XmlElement(ElementName = "Condition")]
				public ObservableCollection<String> Condition
				{
						get { return condition; }
						// Null turns into an empty list, and the old list is unhooked before the
						// new one is hooked.
						set { if (condition != null) condition.CollectionChanged -= Property_CollectionChanged; condition = value != null ? value : new ObservableCollection<String>(); condition.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(condition); MarkChanged(); }
				}

				#endregion
		}

}
