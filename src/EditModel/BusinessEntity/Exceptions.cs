/*
 * Wraps a list of Exception entries. XmlElement on the collection makes each entry a direct
 * <Exception> child of <Exceptions>, with no extra wrapper element.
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
		[XmlRoot(ElementName = "Exceptions")]
		public class Exceptions : BaseEditModel
		{
				#region Properties

				private ObservableCollection<Exception> exception;
				[XmlElement(ElementName = "Exception")]
				public ObservableCollection<Exception> Exception
				{
						get { return exception; }
						// The old collection is unhooked first so it stops reporting to this
						// object. A null value becomes an empty collection, so after any
						// assignment the getter cannot return null.
						set { if (exception != null) exception.CollectionChanged -= Property_CollectionChanged; exception = value != null ? value : new ObservableCollection<Exception>(); exception.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(exception); MarkChanged(); }
				}

				#endregion
		}

}
