/*
 * Wraps the list of ExternalReport entries, each written as its own <ExternalReport> child with no
 * intermediate wrapper element.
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
		[XmlRoot(ElementName = "ExternalReports")]
		public class ExternalReports : BaseEditModel
		{
				#region Properties

				private ObservableCollection<ExternalReport> externalReport;
				[XmlElement(ElementName = "ExternalReport")]
				public ObservableCollection<ExternalReport> ExternalReport
				{
						get { return externalReport; }
						// The setter swaps the subscription from the old list to the new one and
						// replaces null with an empty list, so the getter returns null only before
						// the first assignment.
						set { if (externalReport != null) externalReport.CollectionChanged -= Property_CollectionChanged; externalReport = value != null ? value : new ObservableCollection<ExternalReport>(); externalReport.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(externalReport); MarkChanged(); }
				}

				#endregion
		}

}
