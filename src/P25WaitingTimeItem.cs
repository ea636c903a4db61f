using System;

namespace HomePatrol_Sentinel
{
    public class P25WaitingTimeItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public P25WaitingTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Digital Waiting Time";
            // Index 4 in the table below is 400ms.
            this.DefaultIndex = 4;
            this.table = P25WaitingTimeList.GetParameterTable();
        }
    }

    /// <summary>
    /// Digital Waiting Timeの一覧を管理するクラス
    /// </summary>
    internal static class P25WaitingTimeList
    {
        // Digital Waiting TimeのListテーブル
        private static ParameterTable[] table = null;

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>Digital Waiting Timeの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            if (table == null)
            {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// Digital Waiting Timeの一覧表を作る
        /// 構成は、"0ms"から"1000ms"まで
        /// "100ms"ずつ増やしていく
        /// </summary>
        private static void makeList()
        {
            int baseValue = 0;
            // Eleven steps of 100ms: index n holds n*100, so index 10 is 1000ms.
            table = new ParameterTable[11];	// Array
            for (uint i = 0; i < 11; ++i)
            {
                // The value stored is the bare number; only the label carries "ms".
                table[i] = new ParameterTable(baseValue.ToString(),
                            baseValue.ToString() + "ms");
                baseValue += 100;
            }
        }
    }

    public class P25ThresholdModeItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public P25ThresholdModeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Digital Threshold Mode";
            this.DefaultIndex = 0;
            this.table = P25ThresholdModeList.GetParameterTable();
        }
    }

    /// <summary>
    /// P25のThresholdModeを一覧を管理するクラス
    /// </summary>
    internal static class P25ThresholdModeList
    {
        // Thresholdのリストテーブル
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        private static ParameterTable[] table =
        { 
            new ParameterTable("Auto", "Auto"),
            new ParameterTable("Manual", "Manual"),
            new ParameterTable("Default", "Default")
        };
    }

    public class P25ThresholdLevelItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public P25ThresholdLevelItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Digital Threshold Level";
            // Levels begin at 5, so index 3 is level 8.
            this.DefaultIndex = 3;
            this.table = P25ThresholdLevelList.GetParameterTable();
        }
    }

    /// <summary>
    /// Digital Threshold Levelの一覧を管理するクラス
    /// </summary>
    internal static class P25ThresholdLevelList
    {
        // Digital Threshold LevelのListテーブル
        private static ParameterTable[] table = null;

        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>Digital Threshold Levelの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            if (table == null)
            {
                makeList();
            }
            return table;
        }

        /// <summary>
        /// Digital Threshold Levelの一覧表を作る
        /// 構成は、"5"から"13"まで
        /// "1"ずつ増やしていく
        /// </summary>
        private static void makeList()
        {
            // Nine entries for levels 5 to 13; index is level minus 5.
            table = new ParameterTable[9];	// Array
            for (uint i = 5; i <= 13; ++i)
            {
                table[i - 5] = new ParameterTable(i.ToString(),
                           i.ToString());
            }
        }
    }
}
