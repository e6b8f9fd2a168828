/*
 * Kinds of input a data parser accepts, numbered 0 to 4.
 */
using Silver.Models.Template;

namespace Silver.Models.Enums
{
    public enum DataParserInputTypes
    {
        Json,

        Xml,

        DataTable,

        Regex,

        DataTypeCaster,
    }
}
