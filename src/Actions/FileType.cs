/*
 * Attribute holding one read-only string value, set through its constructor.
 */
using System;

namespace Silver.Models.Actions
{
    public class FileType : Attribute
    {
        public string Value { get; }
        public FileType(string value) => Value = value;
    }
}
