/*
 * Holds one search condition as a <Condition> element. ConditionType comes from an attribute and
 * Text from the element's own character content, so <Condition ConditionType="A">B</Condition>
 * yields "A" and "B".
 */
using System;
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "Condition")]
		public class Condition : BaseEditModel
		{
				#region Properties

				private String conditionType;
				[XmlAttribute(AttributeName = "ConditionType")]
				public String ConditionType
				{
						get { return conditionType; }
						set { conditionType = value; PropertyChange(); }
				}

				private String text;
				/// <summary>
				/// XmlText binds the element's inner text rather than a child element, so Text
				/// holds everything between the tags.
				/// </summary>
				[XmlText]
				public String Text
				{
						get { return text; }
						set { text = value; PropertyChange(); }
				}

				#endregion
		}

}
