/*
 * Represents one combo box option: display text, a raw value, grouping, icon and extra data, plus
 * typed copies of the value. The object-valued constructor checks the value's runtime type and
 * fills the matching typed property, so callers can read a number, flag, char, date or string
 * without casting Value. GetListOfTypes builds one option per entry of
 * SilverOptions.DataTypeOptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Silver.Constants;

namespace Silver.Models.ViewModels
{
    public class ComboBoxModel
    {
        public Guid Id { get; set; }
        public string? Text { get; set; }
        public object? Value { get; set; }
        public int IntValue { get; set; } = 0;
        public decimal DecimalValue { get; set; } = 0.0M;
        public float FloatValue { get; set; } = 0;
        public DateTime DateTimeValue { get; set; } = new();
        public Guid GuidValue { get; set; } = new();
        public long LongValue { get; set; } = 0;
        public char CharValue { get; set; } = 'a';
        public double DoubleValue { get; set; } = 0;
        public bool BoolValue { get; set; } = false;
        public string StringValue { get; set; } = "";
        public string? LongDescription { get; set; }
        public string? GroupBy { get; set; }
        public string? CssIcon { get; set; }
        public Dictionary<string, object>? AdditionalData { get; set; }
        public ComboBoxModel()
        {
            // Each instance gets a fresh random Id, so two options with equal text and value still
            // differ by Id.
            Id = Guid.NewGuid();
        }
        public ComboBoxModel(string text, string value, string? groupBy = null, Dictionary<string, object>? additionalData = null)
        {
            Id = Guid.NewGuid();
            Text = text;
            Value = value;
            GroupBy = groupBy;
            AdditionalData = additionalData;
        }
        public ComboBoxModel(string text, object value, string? groupBy = null)
        {
            Id = Guid.NewGuid();
            Text = text;
            GroupBy = groupBy;
            // The value must be non-null, because GetType is called on it.
            TypeCode code = Type.GetTypeCode(value.GetType());
            switch (code)
            {
                case TypeCode.Boolean: BoolValue = (bool)value; break;
                case TypeCode.Char: CharValue = (char)value; break;
                case TypeCode.Int32:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    // Numeric values are parsed from their string form into every numeric property
                    // that accepts it, and a failed parse leaves that property at 0. For example,
                    // the double 3.5 fails int.TryParse, so IntValue stays 0, while DecimalValue,
                    // FloatValue and DoubleValue become 3.5.
                    if (int.TryParse(value.ToString(), out int i))
                        IntValue = i;

                    if (decimal.TryParse(value.ToString(), out decimal d))
                        DecimalValue = d;

                    if (float.TryParse(value.ToString(), out float f))
                        FloatValue = f;

                    if (double.TryParse(value.ToString(), out double dbl))
                        DoubleValue = dbl;

                    break;
                case TypeCode.DateTime: DateTimeValue = (DateTime)value; break;
                case TypeCode.String: StringValue = value.ToString()!; break;
                // Other types, such as Int64, Single or Guid, set no typed property, so only Value
                // holds them.
                default:
                    break;
            }

            // Value is assigned after the switch, so it holds the original object whichever case
            // ran.
            Value = value;
        }

        public static IEnumerable<ComboBoxModel> GetListOfTypes()
        {
            // Each entry's Key becomes the display text and its Value becomes the option value.
            return SilverOptions.DataTypeOptions.Select(x => new ComboBoxModel(x.Key, x.Value));
        }
    }
}
