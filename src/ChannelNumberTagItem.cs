/*
 * Supplies a list item whose choices are an off entry followed by the numbers 0 through 999. The
 * table is built once, on first request, and is shared by every instance. Each new item starts on
 * index 0, the ("Off", "None") entry.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class ChannelNumberTagItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public ChannelNumberTagItem(SntlDB_Node owner) : base(owner) {
            this.TitleName = "Number Tag";
            this.DefaultIndex = 0;
            this.table = ChannelNumberTagList.GetParameterTable();
        }
    }

    /// <summary>
    /// NumberTagの一覧を管理するクラス
    /// </summary>
    internal static class ChannelNumberTagList {
        // NumberTagのListテーブル
        private static ParameterTable[] table = null;

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>Number Tagの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable() {
            // The table is built only on the first call, and later calls return the same array.
            if (table == null) {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// NumberTagの一覧表を作る
        /// 構成は、"Off", "0"から"999"まで
        /// "1"ずつ増やしていく
        /// </summary>
        private static void makeList() {
            // The array has 1001 slots. Index 0 holds the off entry, and number n sits at index n
            // + 1, so 0 lands at 1 and 999 lands at 1000.
            table = new ParameterTable[1001];	// Array
            table[0] = new ParameterTable("Off", "None");

            for (uint i = 0; i < 1000; ++i) {
                table[i + 1] = new ParameterTable(i.ToString(),
                           i.ToString());
            }
        }
    }

}
