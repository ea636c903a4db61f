/*
 * A list item offering an off entry plus the numbers 0 through 99. Its table is built lazily on
 * first request and shared by all NumberTagItem instances. The default selection is index 0, the
 * ("Off", "None") entry.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class NumberTagItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public NumberTagItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Number Tag";
            this.DefaultIndex = 0;
            this.table = NumberTagList.GetParameterTable();
        }
    }

    /// <summary>
    /// NumberTagの一覧を管理するクラス
    /// </summary>
    internal static class NumberTagList
    {
        // NumberTagのListテーブル
        private static ParameterTable[] table = null;

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>Number Tagの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            // The table is built only on the first call, and the same array is returned
            // afterwards.
            if (table == null)
            {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// NumberTagの一覧表を作る
        /// 構成は、"None", "0"から"99"まで
        /// "1"ずつ増やしていく
        /// </summary>
        private static void makeList()
        {
            // The array has 101 slots. Entry 0 is the off entry, and number n goes to index n + 1,
            // so 0 is at 1 and 99 is at 100.
            table = new ParameterTable[101];	// Array
            table[0] = new ParameterTable("Off", "None");

            for (uint i = 0; i < 100; ++i)
            {
                table[i + 1] = new ParameterTable(i.ToString(),
                           i.ToString());
            }
        }
    }
}
