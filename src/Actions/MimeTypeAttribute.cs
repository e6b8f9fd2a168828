/*
 * Attribute holding one read-only string value, set through its constructor.
 */
using System;

namespace Silver.Models.Actions
{
    public class MimeTypeAttribute : Attribute
    {
        public string Value { get; }
        public MimeTypeAttribute(string value) => Value = value;
    }
}
