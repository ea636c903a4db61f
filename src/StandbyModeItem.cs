/*
 * Holds one table of three standby modes and two editor items, for external power and for battery,
 * that both read from it and differ only in title and default row.
 */
namespace HomePatrol_Sentinel
{
    static class StandbyModeList
    {
        public static ParameterTable[] GetParameterTable() { return table; }

        private static ParameterTable[] table = new ParameterTable[] {
            new ParameterTable("Clock Standby", "Clock Standby"),
            new ParameterTable("WX Standby", "WX Standby"),
            new ParameterTable("All Off", "All Off"),
        };
    }

    public class StandbyAcItem : ListItem
    {
        public StandbyAcItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Default Mode External Power";
            // On external power the default is index 0, Clock Standby.
            DefaultIndex = 0;
            table = StandbyModeList.GetParameterTable();
        }
    }

    public class StandbyBatteryItem : ListItem
    {
        public StandbyBatteryItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Default Mode Battery Power";
            // On battery the default is index 2, All Off.
            DefaultIndex = 2;
            table = StandbyModeList.GetParameterTable();
        }
    }
}
