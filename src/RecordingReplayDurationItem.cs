/*
 * Defines the replay-duration choices, from off up to 240 seconds in 30-second steps, and an
 * editor item that picks one of them by its index in that table.
 */
namespace HomePatrol_Sentinel
{
    static class RecordingReplayDurationList
    {
        public static ParameterTable[] GetParameterTable() { return table; }

        private static ParameterTable[] table = new ParameterTable[] {
            new ParameterTable("0", "Off"),
            new ParameterTable("30", "30sec"),
            new ParameterTable("60", "60sec"),
            new ParameterTable("90", "90sec"),
            new ParameterTable("120", "120sec"),
            new ParameterTable("150", "150sec"),
            new ParameterTable("180", "180sec"),
            new ParameterTable("210", "210sec"),
            new ParameterTable("240", "240sec"),
        };
    }

    public class RecordingReplayDurationItem : ListItem
    {
        public RecordingReplayDurationItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Replay Duration";
            // Index 0 selects the first row, which pairs "0" with "Off", so a new item starts with
            // replay switched off.
            DefaultIndex = 0;
            table = RecordingReplayDurationList.GetParameterTable();
        }
    }
}
