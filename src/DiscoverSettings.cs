/*
 * Defines the option lists for the discovery settings. Each ListItem subclass sets a title and a
 * DefaultIndex in its constructor, and takes its choices from a companion static class whose
 * GetParameterTable returns one shared ParameterTable array. DefaultIndex counts into that array,
 * so the two must stay in step. CompareDbItem is a CheckBoxItem instead of a list.
 */
namespace HomePatrol_Sentinel
{
    public class DiscoverDelayItem : ListItem
    {
        public DiscoverDelayItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Delay";
            // Index 2 selects the third entry, ("2", "2sec").
            DefaultIndex = 2;
            // Every instance gets the same static array rather than its own copy, so changing an
            // entry changes it for all delay items.
            table = DiscoverDelayList.GetParameterTable();
        }
    }

    static class DiscoverDelayList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        /// <summary>
        /// The order of the entries matters: inserting or removing one shifts which pair
        /// DefaultIndex selects.
        /// </summary>
        private static ParameterTable[] table = 
        {
                new ParameterTable("0", "0sec"),
                new ParameterTable("1", "1sec"),
                new ParameterTable("2", "2sec"),
                new ParameterTable("3", "3sec"),
                new ParameterTable("4", "4sec"),
                new ParameterTable("5", "5sec")
        };
    }

    public class DiscoveryLoggingItem : ListItem
    {
        public DiscoveryLoggingItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Logging";
            // Index 0 selects ("All", "All").
            DefaultIndex = 0;
            table = DiscoveryLoggingList.GetParameterTable();
        }
    }

    static class DiscoveryLoggingList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        private static ParameterTable[] table = 
        {
                new ParameterTable("All", "All"),
                new ParameterTable("New", "New Only")
        };
    }

    public class CompareDbItem : CheckBoxItem
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create this item.
        /// </summary>
        internal CompareDbItem(SntlDB_Node owner)
            : base(owner, "Compare DB", true)
        {
        }
    }

    public class DiscoveryDurationItem : ListItem
    {
        public DiscoveryDurationItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Duration";
            // Index 1 selects ("30", "30sec"), not the "None" entry at index 0.
            DefaultIndex = 1;
            table = DiscoverDurationList.GetParameterTable();
        }
    }

    static class DiscoverDurationList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        private static ParameterTable[] table = 
        {
                new ParameterTable("0", "None"),
                new ParameterTable("30", "30sec"),
                new ParameterTable("60", "60sec"),
                new ParameterTable("90", "90sec"),
                new ParameterTable("120", "120sec"),
                new ParameterTable("150", "150sec"),
                new ParameterTable("180", "180sec"),
                new ParameterTable("300", "300sec"),
                new ParameterTable("600", "600sec")
        };
    }

    public class DiscoveryTimeOutTimerItem : ListItem
    {
        public DiscoveryTimeOutTimerItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Time-Out Timer";
            // Index 0 selects ("0", "Off").
            DefaultIndex = 0;
            table = DiscoverTimeOutTimerList.GetParameterTable();
        }
    }

    static class DiscoverTimeOutTimerList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        private static ParameterTable[] table = 
        {
                new ParameterTable("0", "Off"),
                new ParameterTable("10", "10sec"),
                new ParameterTable("30", "30sec"),
                new ParameterTable("60", "60sec")
        };
    }
}
