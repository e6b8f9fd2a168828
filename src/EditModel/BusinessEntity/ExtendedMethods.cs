/*
 * Wraps the list of ExtendedMethod entries, each serialized as a repeated <ExtendedMethod> child
 * directly under <ExtendedMethods>.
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
		[XmlRoot(ElementName = "ExtendedMethods")]
		public class ExtendedMethods : BaseEditModel
		{
				#region Properties

				private ObservableCollection<ExtendedMethod> extendedMethod;
				[XmlElement(ElementName = "ExtendedMethod")]
				public ObservableCollection<ExtendedMethod> ExtendedMethod
				{
						get { return extendedMethod; }
						// Assigning null yields an empty list. The handler moves from the old list
						// to the new one before AttachTrackerToCollection and MarkChanged run.
						set { if (extendedMethod != null) extendedMethod.CollectionChanged -= Property_CollectionChanged; extendedMethod = value != null ? value : new ObservableCollection<ExtendedMethod>(); extendedMethod.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(extendedMethod); MarkChanged(); }
				}

				#endregion
		}

}
