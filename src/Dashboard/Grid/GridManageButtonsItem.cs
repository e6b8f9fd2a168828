/*
 * Grid cell with an orientation and one flag per manage button: add, save, save-and-new,
 * save-and-copy and delete.
 */
using Silver.Models.Enums;

namespace Silver.Models.Dashboard.Grid
{
    public class GridManageButtonsItem : GridBaseItem, IGridOriantation
    {
        public Orientation Orientation { get; set; }
        public override string LayoutTypeName => "Manage Buttons";
        public bool Add { get; set; }
        public bool Save { get; set; }
        public bool SaveAndNew { get; set; }
        public bool SaveAndCopy { get; set; }
        public bool Delete { get; set; }
        public GridManageButtonsItem()
        {
        }
        /// <summary>
        /// One argument sets all five flags. For example, passing true enables every button; the
        /// parameterless constructor leaves them all false.
        /// </summary>
        public GridManageButtonsItem(bool applyOnAll)
        {
            SaveAndCopy = Delete = SaveAndNew = Save = Add = applyOnAll;
        }
    }
}
