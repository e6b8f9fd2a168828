/*
 * Describes one extended method as an <ExtendedMethod> element. SuccessMessage and FailureMessage
 * are child elements and the other five values are attributes; each setter stores the field and
 * then calls the base PropertyChange.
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
		[XmlRoot(ElementName = "ExtendedMethod")]
		public class ExtendedMethod : BaseEditModel
		{
				#region Properties

				private String successMessage;
				/// <summary>
				/// A null message is left out of the XML rather than written as an empty element.
				/// </summary>
				[XmlElement(ElementName = "SuccessMessage")]
				public String SuccessMessage
				{
						get { return successMessage; }
						set { successMessage = value; PropertyChange(); }
				}

				private String failureMessage;
				[XmlElement(ElementName = "FailureMessage")]
				public String FailureMessage
				{
						get { return failureMessage; }
						set { failureMessage = value; PropertyChange(); }
				}

				private String methodName;
				[XmlAttribute(AttributeName = "methodName")]
				public String MethodName
				{
						get { return methodName; }
						set { methodName = value; PropertyChange(); }
				}

				/// <summary>
				/// Boolean attributes are written as true or false and read only from xs:boolean
				/// text (true, false, 1, 0); any other text makes deserialization fail. Neither
				/// flag has a DefaultValue, so both are always written, false included.
				/// </summary>
				private Boolean showUserNotifications;
				[XmlAttribute(AttributeName = "showUserNotifications")]
				public Boolean ShowUserNotifications
				{
						get { return showUserNotifications; }
						set { showUserNotifications = value; PropertyChange(); }
				}

				private Boolean showUserErrors;
				[XmlAttribute(AttributeName = "showUserErrors")]
				public Boolean ShowUserErrors
				{
						get { return showUserErrors; }
						set { showUserErrors = value; PropertyChange(); }
				}

				private String domain;
				[XmlAttribute(AttributeName = "domain")]
				public String Domain
				{
						get { return domain; }
						set { domain = value; PropertyChange(); }
				}

				private String identifier;
				[XmlAttribute(AttributeName = "identifier")]
				public String Identifier
				{
						get { return identifier; }
						set { identifier = value; PropertyChange(); }
				}

				#endregion
		}

}
