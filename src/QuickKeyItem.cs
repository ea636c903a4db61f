/*
 * Quick key list items share a table made of an off entry plus keys 0 through 99, built on first
 * use. KeyValue turns the selected value back into the key number. DeptQuickKeyItem is the
 * department variant, inactive for unit-ID groups. QuickKeyStatusItem is a check box whose
 * two-entry table pairs "Off" with "-" and "On" with "On".
 */
using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// QuickKeyを管理するNode
    /// 一覧表を作成する処理はQuickKeyListで行います.
    /// </summary>
    public class QuickKeyItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public QuickKeyItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Quick Key";
            this.DefaultIndex = 0;
            this.table = QuickKeyList.GetParameterTable();
        }

        /// <summary>
        /// 数値に変換
        /// </summary>
        public int KeyValue
        {
            // Value 0, the off entry, gives -1. Value 1 gives key 0, and value 100 gives key 99,
            // matching the table's n + 1 layout.
            get
            {
                // base.value -1 が実質の値
                return this.value - 1;
            }
        }
    }

    /// <summary>
    /// QuickKeyの一覧を管理するクラス
    /// </summary>
    internal static class QuickKeyList
    {
        #region Field

        // QuickKeyのListテーブル
        private static ParameterTable[] table = null;

        #endregion

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>QuickKeyの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            // The table is built only on the first call and shared afterwards.
            if (table == null)
            {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// QuickKeyの一覧表を作る
        /// 構成は、"None", "0"から"99"まで
        /// "1"ずつ増やしていく
        /// </summary>
        private static void makeList()
        {
            // The array has 101 slots: the off entry first, then key n at index n + 1.
            table = new ParameterTable[101];	// Array
            table[0] = new ParameterTable("Off", "None");

            for (uint i = 0; i < 100; ++i)
            {
                table[i + 1] = new ParameterTable(i.ToString(),
                            i.ToString());
            }
        }
    }

    public class DeptQuickKeyItem : QuickKeyItem
    {
        public DeptQuickKeyItem(SntlDB_Node owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Inactive only for unit-ID groups, and every other group type keeps the item active. The
        /// owner must be an hpdbDepartment.
        /// </summary>
        public override bool IsActive()
        {
            hpdbDepartment hpdb_dept = (this.owner as hpdbDepartment);
            return (!(hpdb_dept.GroupType.IsUnitIds()));
        }
    }

    public class QuickKeyStatusItem : CheckBoxItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner"></param>
        internal QuickKeyStatusItem(SntlDB_Node owner)
            : this(owner, "Status", true)
        {
        }

        internal QuickKeyStatusItem(SntlDB_Node owner, string Title, bool Status)
            : base(owner, Title, Status)
        {
            // Assigns the shared two-entry status table, where index 0 is Off and index 1 is On.
            table = QuickKeyStatusList.GetParameterTable();
        }
    }


    /// <summary>
    /// QuickKeyの一覧を管理するクラス
    /// </summary>
    internal static class QuickKeyStatusList
    {
        // QuickKeyStatusのListテーブル.
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        private static ParameterTable[] table =
        { 
            new ParameterTable("Off", "-"),
            new ParameterTable("On", "On")
        };
    }
}
