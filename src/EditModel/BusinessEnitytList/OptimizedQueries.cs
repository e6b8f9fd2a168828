/*
 * Wraps at most one ExcelExportQuery child in an OptimizedQueries element; with no constructor,
 * the child stays null until it is set or read from XML.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEnitytList
{
    [XmlRoot(ElementName = "OptimizedQueries")]
    public class OptimizedQueries : BaseEditModel
    {
        private ExcelExportQuery excelExportQuery;

        [XmlElement(ElementName = "ExcelExportQuery")]
        public ExcelExportQuery ExcelExportQuery
        {
            get => excelExportQuery;
            set
            {
                SetValue(ref excelExportQuery, value);
            }
        }
    }
}
