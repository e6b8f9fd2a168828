/*
 * Represents a named parameter whose value can be held as text, an integer, a double or a
 * date-time. Each typed value is mirrored by a string property that XML reads and writes. The
 * string forms parse and format independently of culture, and null or whitespace strings map back
 * to null. ShouldSerialize methods drop each typed attribute while it has no value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.ComponentModel;
using Silver.Models.EditModel.Lookup;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Silver.Models.SilverModels
{
    [XmlRoot(ElementName = "SilverParameter")]
    public class SilverParameter : Silver.Models.EditModel.BaseEditModel
    {
        private string name;
        private string _value;
        private int? intValue = null;
        private DateTime? dateTimeValue = null;
        private double? doubleValue = null;
        private SilverParameterType parameterType = SilverParameterType.DynamicVariable;

        public SilverParameter()
        {

        }
        /// <summary>
        /// Copies the lookup's field name and value; a null append throws NullReferenceException.
        /// </summary>
        public SilverParameter(LookupAppend append)
        {
            this.Name = append.FieldName;
            this.Value = append.FieldValue;
        }


        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get => name;
            set { name = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "value")]
        public string Value
        {
            get => _value;
            set { _value = value; PropertyChange(); }
        }

        [XmlIgnore]
        public int? IntValue
        {
            get => intValue;
            set { intValue = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "intValue")]
        public string IntValueString
        {
            get => IntValue?.ToString(CultureInfo.InvariantCulture);
            // Null or whitespace clears the value. Otherwise the text must be an invariant-culture
            // integer: "42" gives 42, and anything else makes int.Parse throw.
            set => IntValue = string.IsNullOrWhiteSpace(value) ? null : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public bool ShouldSerializeIntValueString()
        {
            return (IntValue.HasValue);
        }


        [XmlIgnore]
        public double? DoubleValue
        {
            get => doubleValue;
            set { doubleValue = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "doubleValue")]
        public string DoubleValueString
        {
            get => DoubleValue?.ToString(CultureInfo.InvariantCulture);
            // Invariant culture means "3.5" always parses as three and a half, whatever the
            // machine's decimal separator.
            set => DoubleValue = string.IsNullOrWhiteSpace(value) ? null : double.Parse(value, CultureInfo.InvariantCulture);
        }

        public bool ShouldSerializeDoubleValueString()
        {
            return (DoubleValue.HasValue);
        }
        [XmlIgnore]
        public DateTime? DateTimeValue
        {
            get => dateTimeValue;
            set { dateTimeValue = value; PropertyChange(); }
        }


        [XmlAttribute("dateTimeValue")]
        public string DateTimeValueString
        {
            // The "o" round-trip format keeps full precision and the Kind, and RoundtripKind
            // restores both on read.
            get => DateTimeValue?.ToString("o");

            set => DateTimeValue = string.IsNullOrWhiteSpace(value) ? null : DateTime.Parse(value, null, DateTimeStyles.RoundtripKind);
        }

        public bool ShouldSerializeDateTimeValueString()
        {
            return (DateTimeValue.HasValue);
        }

        [XmlAttribute(AttributeName = "type")]
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(SilverParameterType.DynamicVariable)]
        public SilverParameterType ParameterType
        {
            get => parameterType;
            set { parameterType = value; PropertyChange(); }
        }

        /// <summary>
        /// True when either name or value is non-empty; if both are null or empty it returns false.
        /// </summary>
        public bool ShouldSerialize()
        {
            return (!string.IsNullOrEmpty(name) && name.Length > 0 || !string.IsNullOrEmpty(_value) && _value.Length > 0);
        }

        public object Result { get; set; }

        /// <summary>
        /// ColumnMappers is kept out of XML but still appears in Json.NET output.
        /// </summary>
        [XmlIgnore]
        public List<SilverParameterColumnMapper> ColumnMappers { get; set; }
    }
    public class SilverParameterColumnMapper
    {
        public string ColumnName { get; set; }
    }
}
