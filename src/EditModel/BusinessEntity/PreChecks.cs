/*
 * Wraps the list of PreCheck entries, each serialized as a repeated <PreCheck> child under
 * <PreChecks>.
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
		[XmlRoot(ElementName = "PreChecks")]
		public class PreChecks : BaseEditModel
		{
				#region Properties

				private ObservableCollection<PreCheck> preCheck;
				[XmlElement(ElementName = "PreCheck")]
				public ObservableCollection<PreCheck> PreCheck
				{
						get { return preCheck; }
						// Null becomes an empty list. The change handler leaves the old list
						// before it is attached to the new one.
						set { if (preCheck != null) preCheck.CollectionChanged -= Property_CollectionChanged; preCheck = value != null ? value : new ObservableCollection<PreCheck>(); preCheck.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(preCheck); MarkChanged(); }
				}

				#endregion
		}

}
