/*
 * Holds the three message texts of a rule. Each is serialized as its own child element of
 * <Messages>, in the order success, violation, error.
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
		[XmlRoot(ElementName = "Messages")]
		public class Messages : BaseEditModel
		{
				#region Properties

				/// <summary>
				/// Null strings are skipped on write, so an unset message produces no element,
				/// while an empty string still produces an empty element.
				/// </summary>
				private String successMessage;
				[XmlElement(ElementName = "SuccessMessage")]
				public String SuccessMessage
				{
						get { return successMessage; }
						set { successMessage = value; PropertyChange(); }
				}

				private String violationMessage;
				[XmlElement(ElementName = "ViolationMessage")]
				public String ViolationMessage
				{
						get { return violationMessage; }
						set { violationMessage = value; PropertyChange(); }
				}

				private String errorMessage;
				[XmlElement(ElementName = "ErrorMessage")]
				public String ErrorMessage
				{
						get { return errorMessage; }
						set { errorMessage = value; PropertyChange(); }
				}

				#endregion
		}

}
