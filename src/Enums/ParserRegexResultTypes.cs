/*
 * Shapes a regex parse result can take; unlike the JSON and XML sets, it ends with a single
 * generic Array.
 */
using System;
using System.Text.Json.Serialization;

namespace Silver.Models.Enums
{
    public enum ParserRegexResultTypes
    {
        Text,

        TextArray,

        Number,

        NumberArray,

        Data,

        Boolean,

        Array
    }
}
