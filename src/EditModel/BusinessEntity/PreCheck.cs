/*
 * Describes one pre-check as a <PreCheck> element whose ten values are all XML attributes: nine
 * strings kept as read and an Int32 Priority. Each setter stores its field and then calls the base
 * PropertyChange. No setter validates its value or links it to the others.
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
		[XmlRoot(ElementName = "PreCheck")]
		public class PreCheck : BaseEditModel
		{
				#region Properties

				private String basementDomain;
				[XmlAttribute(AttributeName = "basementDomain")]
				public String BasementDomain
				{
						get { return basementDomain; }
						set { basementDomain = value; PropertyChange(); }
				}

				private String basementDomainIdentifier;
				[XmlAttribute(AttributeName = "basementDomainIdentifier")]
				public String BasementDomainIdentifier
				{
						get { return basementDomainIdentifier; }
						set { basementDomainIdentifier = value; PropertyChange(); }
				}

				private String name;
				[XmlAttribute(AttributeName = "name")]
				public String Name
				{
						get { return name; }
						set { name = value; PropertyChange(); }
				}

				private String function;
				[XmlAttribute(AttributeName = "function")]
				public String Function
				{
						get { return function; }
						set { function = value; PropertyChange(); }
				}

				private String action;
				[XmlAttribute(AttributeName = "action")]
				public String Action
				{
						get { return action; }
						set { action = value; PropertyChange(); }
				}

				private String blockMessage;
				[XmlAttribute(AttributeName = "blockMessage")]
				public String BlockMessage
				{
						get { return blockMessage; }
						set { blockMessage = value; PropertyChange(); }
				}

				private String crudMethod;
				[XmlAttribute(AttributeName = "crudMethod")]
				public String CrudMethod
				{
						get { return crudMethod; }
						set { crudMethod = value; PropertyChange(); }
				}

				/// <summary>
				/// Priority is parsed as an integer on read. Text like "high", or a number beyond
				/// Int32 range, makes deserialization fail. A missing attribute leaves 0, and 0 is
				/// written when unset because no DefaultValue is declared.
				/// </summary>
				private Int32 priority;
				[XmlAttribute(AttributeName = "priority")]
				public Int32 Priority
				{
						get { return priority; }
						set { priority = value; PropertyChange(); }
				}

				/// <summary>
				/// FilterGroups and ExceptionGroups are single strings; any list they hold is not
				/// split here.
				/// </summary>
				private String filterGroups;
				[XmlAttribute(AttributeName = "filterGroups")]
				public String FilterGroups
				{
						get { return filterGroups; }
						set { filterGroups = value; PropertyChange(); }
				}

				private String exceptionGroups;
				[XmlAttribute(AttributeName = "exceptionGroups")]
				public String ExceptionGroups
				{
						get { return exceptionGroups; }
						set { exceptionGroups = value; PropertyChange(); }
				}

				#endregion
		}

}
