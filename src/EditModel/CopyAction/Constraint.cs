/*
 * Holds one constraint as string XML attributes, and each setter reports the change to the base
 * edit model before storing the value. Three setters pass a name with the old and new values; the
 * other four first ask ShouldNotifyChange and then call the parameterless PropertyChange.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Constraint")]
    public class Constraint: BaseEditModel
    {
		/// <summary>
		/// Fields start as empty strings rather than null, so XmlSerializer writes every attribute
		/// even when it was never set.
		/// </summary>
		private string basementDomain = "";
		[XmlAttribute(AttributeName = "basementDomain")]
		public string BasementDomain
		{
			get { return basementDomain; }
			set
			{ 
				// nameof gives the field's name, so the reported name is lowercase, not the
				// property's.
				PropertyChange(nameof(basementDomain), basementDomain, value);
				basementDomain = value;
			}
		}
		private string basementDomainIdentifier = "";
		[XmlAttribute(AttributeName = "basementDomainIdentifier")]
		public string BasementDomainIdentifier
		{
			get { return basementDomainIdentifier; }
			set
			{ 
				PropertyChange(nameof(basementDomainIdentifier), basementDomainIdentifier, value);
				basementDomainIdentifier = value;
			}
		}
		
		private string propertyName = "";
		[XmlAttribute(AttributeName = "propertyName")]
		public string PropertyName
		{
			get { return propertyName; }
			set
			{
				// When ShouldNotifyChange returns false only the notification is skipped; the
				// assignment still runs.
				if(ShouldNotifyChange(propertyName, value))
				{
					PropertyChange();
				}
				propertyName = value;
			}
		}
		/// <summary>
		/// A deserialized constraint with no operator attribute keeps this EQ default.
		/// </summary>
		private string @operator = "EQ";
		[XmlAttribute(AttributeName = "operator")]
		public string Operator
		{
			get { return @operator; }
			set
			{
				if (ShouldNotifyChange(@operator, value))
				{
					PropertyChange();
				}
				@operator = value;
			}
		}
		private string propertyValue = "";
		[XmlAttribute(AttributeName = "propertyValue")]
		public string PropertyValue
		{
			get { return propertyValue; }
			set
			{
				if (ShouldNotifyChange(propertyValue, value))
				{
					PropertyChange();
				}
				propertyValue = value;
			}
		}
		private string dataType = "";
		[XmlAttribute(AttributeName = "dataType")]
		public string DataType
		{
			get { return dataType; }
			set
			{
				if (ShouldNotifyChange(dataType, value))
				{
					PropertyChange();
				}
				dataType = value;
			}
		}
		private string paramValue = "";
		[XmlAttribute(AttributeName = "paramValue")]
		public string ParamValue
		{
			get { return paramValue; }
			set
			{
				PropertyChange(nameof(paramValue), paramValue, value);
				paramValue = value;
			}
		}
	}
}
