/*
 * Result shapes for XML parsing, matching ParserJsonResultType member by member with Xml in place
 * of Json.
 */
using System;
using System.Text.Json.Serialization;

namespace Silver.Models.Enums
{
    public enum ParserXmlResultTypes
    {
        Text,

        TextArray,

        Number,

        NumberArray,

        Data,

        Boolean,

        Xml,

        XmlArray
    }
}
