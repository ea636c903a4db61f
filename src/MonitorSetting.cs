/*
 * Defines the dropout delay list: ten choices from -10 to 30 seconds, served through one shared
 * static array, with a default of index 4.
 */
namespace HomePatrol_Sentinel
{
    public class DelayItem : ListItem
    {
        public DelayItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Delay";
            // Counting from the negative entries, index 4 is ("2", "2sec").
            DefaultIndex = 4;
            table = DropoutDelayList.GetParameterTable();
        }
    }

    static class DropoutDelayList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        /// <summary>
        /// The two negative entries sit at indices 0 and 1, so "0sec" is at index 2, not 0.
        /// </summary>
        private static ParameterTable[] table = 
        {
                new ParameterTable("-10", "-10sec"),
                new ParameterTable("-5", "-5sec"),                
                new ParameterTable("0", "0sec"),
                new ParameterTable("1", "1sec"),
                new ParameterTable("2", "2sec"),
                new ParameterTable("3", "3sec"),
                new ParameterTable("4", "4sec"),
                new ParameterTable("5", "5sec"),
                new ParameterTable("10", "10sec"),
                new ParameterTable("30", "30sec")
        };
    }
}
