/*
 * Represents one combo box option with display text, an untyped Value and typed copies of that
 * value, plus grouping, an icon, a long description and extra data. The string constructor fills
 * Value and StringValue. The object constructor switches on the value's type code to fill the
 * matching typed property. GetListOfTypes turns each SilverOptions.DataTypeOptions entry into an
 * option, with the key as text and the entry's value as the value.
 */
using Silver.Constants;

namespace Silver.Models.ViewModels;

public class SilverComboBoxModel
{
    public SilverComboBoxModel()
    {
        Id = Guid.NewGuid();
    }
    public SilverComboBoxModel(string text, string value, string groupBy = null, Dictionary<string, object> additionalData = null)
    {
        Id = Guid.NewGuid();
        Text = text;
        // Value and StringValue hold the same string; the other typed properties keep their
        // defaults.
        Value = StringValue = value;
        GroupBy = groupBy;
        AdditionalData = additionalData;
    }
    /// <summary>
    /// A null value throws on GetType.
    /// </summary>
    public SilverComboBoxModel(string text, object value, string groupBy = null)
    {
        Id = Guid.NewGuid();
        Text = text;
        GroupBy = groupBy;
        // Type codes not listed, such as Int64, Single or a Guid's Object code, fill no typed
        // property, so only Value is set.
        switch (Type.GetTypeCode(value.GetType()))
        {
            case TypeCode.Boolean:
                BoolValue = (bool)value;
                break;

            case TypeCode.Char:
                CharValue = (char)value;
                break;

            case TypeCode.Int32:
            case TypeCode.Double:
            case TypeCode.Decimal:
                // Each number is parsed back from its ToString under the current culture. For
                // example, 3 fills IntValue, DecimalValue, FloatValue and DoubleValue, while 2.5
                // fails the int parse and leaves IntValue at 0.
                if (int.TryParse(value.ToString(), out var intValue))
                {
                    IntValue = intValue;
                }
                if (decimal.TryParse(value.ToString(), out var decimalValue))
                {
                    DecimalValue = decimalValue;
                }
                if (float.TryParse(value.ToString(), out var floatValue))
                {
                    FloatValue = floatValue;
                }
                if (double.TryParse(value.ToString(), out var doubleValue))
                {
                    DoubleValue = doubleValue;
                }
                break;

            case TypeCode.DateTime:
                DateTimeValue = (DateTime)value;
                break;

            case TypeCode.String:
                StringValue = value.ToString();
                break;
        }
        // Value is assigned after the switch for every type, including those with no typed copy.
        Value = value;
    }

    public Guid Id { get; set; }
    public string Text { get; set; }
    public object Value { get; set; }

    public int IntValue { get; set; }

    public decimal DecimalValue { get; set; }

    public float FloatValue { get; set; }

    public DateTime DateTimeValue { get; set; }

    public Guid GuidValue { get; set; }

    public long LongValue { get; set; }

    public char CharValue { get; set; }

    public double DoubleValue { get; set; }

    public bool BoolValue { get; set; }

    public string StringValue { get; set; }

    public string LongDescription { get; set; }

    public string GroupBy { get; set; }

    public string CssIcon { get; set; }

    public Dictionary<string, object> AdditionalData { get; set; }

    public static IEnumerable<SilverComboBoxModel> GetListOfTypes()
    {
        // Options are built lazily, each time the sequence is enumerated, and each one gets a
        // fresh Id.
        return SilverOptions.DataTypeOptions.Select(x => new SilverComboBoxModel(x.Key, x.Value));
    }
}
