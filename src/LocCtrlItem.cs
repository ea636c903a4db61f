/*
 * Defines the concrete checkbox fields: location control, which swaps in its own two-entry table,
 * and the download and monitor flags, which keep the base table under their own titles.
 */
namespace HomePatrol_Sentinel
{
    public class LocCtrlItem : CheckBoxItem
    {
        public LocCtrlItem(SntlDB_Node owner)
            : base(owner, "Location Control", false)
        {
            // Replaces the table set by the base constructor. Indexes 0 and 1 keep their meaning,
            // so the base's DefaultIndex of 0 and starting value still apply.
            table = YesNoList.GetParameterTable();
        }
    }

    static class YesNoList
    {
        /// <summary>
        /// Shared by every LocCtrlItem, and GetParameterTable returns this array itself, so
        /// changing its entries affects all of them.
        /// </summary>
        private static ParameterTable[] table = {
            new ParameterTable("Off", "No"),
            new ParameterTable("On", "Yes")
        };

        public static ParameterTable[] GetParameterTable()
        {
            return YesNoList.table;
        }
    }

    public class DL_FListItem : CheckBoxItem
    {
        internal DL_FListItem(SntlDB_Node owner)
            : base(owner, "Download", false)
        { }
        internal DL_FListItem(SntlDB_Node owner, bool initial)
            : base(owner, "Download", initial)
        { }
    }

    public class MonitorFavoritesListItem : CheckBoxItem
    {
        internal MonitorFavoritesListItem(SntlDB_Node owner)
            : base(owner, "Monitor", false)
        { }
    }

}
