/*
 * Holds a list of RelatedEntitySearchCondition groups plus a BusinessControllerName attribute. The
 * groups appear as repeated child elements. The attribute name is capitalized, like Rule's, unlike
 * the lower-case names in Filter or PreCheck.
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
		[XmlRoot(ElementName = "RelatedEntitySearchConditions")]
		public class RelatedEntitySearchConditions : BaseEditModel
		{
				#region Properties

				private ObservableCollection<RelatedEntitySearchCondition> relatedEntitySearchCondition;
				[XmlElement(ElementName = "RelatedEntitySearchCondition")]
				public ObservableCollection<RelatedEntitySearchCondition> RelatedEntitySearchCondition
				{
						get { return relatedEntitySearchCondition; }
						// Replacing the list moves the CollectionChanged subscription to the new
						// list, or to a fresh empty one when null is assigned.
						set { if (relatedEntitySearchCondition != null) relatedEntitySearchCondition.CollectionChanged -= Property_CollectionChanged; relatedEntitySearchCondition = value != null ? value : new ObservableCollection<RelatedEntitySearchCondition>(); relatedEntitySearchCondition.CollectionChanged += Property_CollectionChanged; AttachTrackerToCollection(relatedEntitySearchCondition); MarkChanged(); }
				}

				private String businessControllerName;
				/// <summary>
				/// XML names are case-sensitive, so an attribute spelled businessControllerName
				/// would not bind here and the property would stay null.
				/// </summary>
				[XmlAttribute(AttributeName = "BusinessControllerName")]
				public String BusinessControllerName
				{
						get { return businessControllerName; }
						set { businessControllerName = value; PropertyChange(); }
				}

				#endregion
		}

}
