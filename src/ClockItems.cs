using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Time zone of the clock, as an offset from UTC in whole hours.
    /// </summary>
    public class TimeZoneItem : ListItem
    {
        public TimeZoneItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Time Zone";
            table = TimeZoneList.GetParameterTable();
            // UTC+0.
            DefaultIndex = 12;
        }
    }

    /// <summary>
    /// Daylight saving time of the clock, on or off.
    /// </summary>
    public class TimeDstItem : OnOffItem
    {
        public TimeDstItem(SntlDB_Node owner)
            : base(owner, "Daylight Saving Time", false)
        {
        }
    }

    /// <summary>
    /// Offsets from UTC-12 to UTC+14; the code is the signed hour count, so index n holds n - 12.
    /// </summary>
    internal static class TimeZoneList
    {
        private static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable()
        {
            if (table == null)
            {
                table = new ParameterTable[27];
                for (int i = 0; i < table.Length; i++)
                {
                    int hour = i - 12;
                    string sign = (hour < 0) ? "-" : "+";
                    table[i] = new ParameterTable(hour.ToString(), "UTC" + sign + Math.Abs(hour).ToString("00") + ":00");
                }
            }
            return table;
        }
    }
}
