/*
 * Describes one filter as a <Filter> element with eight attributes: seven strings kept as read and
 * the Boolean OverruleExceptions. Each setter stores its field and then calls the base
 * PropertyChange. Its attributes match Exception's, except that FilterGroup takes the place of
 * exceptionGroup and OverruleExceptions is added.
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
		[XmlRoot(ElementName = "Filter")]
		public class Filter : BaseEditModel
		{
				#region Properties

				private String name;
				[XmlAttribute(AttributeName = "name")]
				public String Name
				{
						get { return name; }
						set { name = value; PropertyChange(); }
				}

				private String crudMethod;
				[XmlAttribute(AttributeName = "crudMethod")]
				public String CrudMethod
				{
						get { return crudMethod; }
						set { crudMethod = value; PropertyChange(); }
				}

				private String businessEntityProperty;
				[XmlAttribute(AttributeName = "businessEntityProperty")]
				public String BusinessEntityProperty
				{
						get { return businessEntityProperty; }
						set { businessEntityProperty = value; PropertyChange(); }
				}

				private String @operator;
				[XmlAttribute(AttributeName = "operator")]
				public String Operator
				{
						get { return @operator; }
						set { @operator = value; PropertyChange(); }
				}

				/// <summary>
				/// Values stays one unparsed string; no list splitting or checking happens in this
				/// class.
				/// </summary>
				private String values;
				[XmlAttribute(AttributeName = "values")]
				public String Values
				{
						get { return values; }
						set { values = value; PropertyChange(); }
				}

				private String filterGroup;
				[XmlAttribute(AttributeName = "filterGroup")]
				public String FilterGroup
				{
						get { return filterGroup; }
						set { filterGroup = value; PropertyChange(); }
				}

				/// <summary>
				/// There is no DefaultValue or Specified member, so overruleExceptions="false" is
				/// written even when never set, and a missing attribute reads as false.
				/// </summary>
				private Boolean overruleExceptions;
				[XmlAttribute(AttributeName = "overruleExceptions")]
				public Boolean OverruleExceptions
				{
						get { return overruleExceptions; }
						set { overruleExceptions = value; PropertyChange(); }
				}

				private String inLookUp;
				[XmlAttribute(AttributeName = "inLookUp")]
				public String InLookUp
				{
						get { return inLookUp; }
						set { inLookUp = value; PropertyChange(); }
				}

				#endregion
		}

}
