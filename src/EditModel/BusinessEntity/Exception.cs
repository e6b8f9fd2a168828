/*
 * Describes one exception entry as an <Exception> element whose seven values are all string XML
 * attributes. Each setter stores its field and then calls the base PropertyChange. Because the
 * type is declared in this namespace, the name Exception inside this namespace resolves to this
 * class rather than System.Exception, even with using System in scope.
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
		/// <summary>
		/// XmlRoot names the element only when this type is the document root; nested inside
		/// Exceptions, the XmlElement on that collection supplies the name.
		/// </summary>
		[XmlRoot(ElementName = "Exception")]
		public class Exception : BaseEditModel
		{
				#region Properties

				private String name;
				[XmlAttribute(AttributeName = "name")]
				public String Name
				{
						get { return name; }
						set { name = value; PropertyChange(); }
				}

				private String businessEntityProperty;
				[XmlAttribute(AttributeName = "businessEntityProperty")]
				public String BusinessEntityProperty
				{
						get { return businessEntityProperty; }
						set { businessEntityProperty = value; PropertyChange(); }
				}

				private String crudMethod;
				[XmlAttribute(AttributeName = "crudMethod")]
				public String CrudMethod
				{
						get { return crudMethod; }
						set { crudMethod = value; PropertyChange(); }
				}

				private String @operator;
				[XmlAttribute(AttributeName = "operator")]
				public String Operator
				{
						get { return @operator; }
						set { @operator = value; PropertyChange(); }
				}

				/// <summary>
				/// Values is one raw string; this class neither splits nor validates it.
				/// </summary>
				private String values;
				[XmlAttribute(AttributeName = "values")]
				public String Values
				{
						get { return values; }
						set { values = value; PropertyChange(); }
				}

				private String exceptionGroup;
				[XmlAttribute(AttributeName = "exceptionGroup")]
				public String ExceptionGroup
				{
						get { return exceptionGroup; }
						set { exceptionGroup = value; PropertyChange(); }
				}

				/// <summary>
				/// InLookUp is a string rather than a bool, so any attribute text is kept exactly
				/// as written.
				/// </summary>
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
