using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// HoldTimeを管理するクラス
    /// 一覧表を作成する処理はHoldTimeTagListで行います.
    /// </summary>
    public class HoldTimeItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public HoldTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Hold Time";
            this.DefaultIndex = 0;
            this.table = HoldTimeTagList.GetParameterTable();
        }
    }

    /// <summary>
    /// HoldTimeの一覧を管理するクラス
    /// </summary>
    internal static class HoldTimeTagList
    {
        // HoldTimeのListテーブル
        private static ParameterTable[] table = null;

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>Hold Timeの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            // Built once on first use and shared by both hold time item types.
            if (table == null)
            {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// HoldTimeの一覧表を作る
        /// 構成は、"0sec"から"255sec"まで
        /// "1"ずつ増やしていく
        /// </summary>
        private static void makeList()
        {
            // Index equals seconds, 0 to 255, so the stored value is the plain number and the
            // label carries the "sec" suffix.
            table = new ParameterTable[256];	// Array

            for (uint i = 0; i < 256; ++i)
            {
                table[i] = new ParameterTable(i.ToString(), (i.ToString() + "sec"));
            }
        }
    }

    public class HoldTimeForSwsItem : HoldTimeItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public HoldTimeForSwsItem(SntlDB_Node owner)
            : base(owner)
        {
            // Same table with a different default: index 2, which is 2sec.
            this.DefaultIndex = 2;
        }
    }
}
