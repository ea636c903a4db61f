namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Automatic gain control for analog audio, on or off.
    /// </summary>
    public class AnalogAgcItem : OnOffItem
    {
        public AnalogAgcItem(SntlDB_Node owner)
            : base(owner, "Analog AGC", false)
        {
        }
    }

    /// <summary>
    /// Automatic gain control for digital audio, on or off.
    /// </summary>
    public class DigitalAgcItem : OnOffItem
    {
        public DigitalAgcItem(SntlDB_Node owner)
            : base(owner, "Digital AGC", false)
        {
        }
    }

    /// <summary>
    /// Analog AGC of a system.
    /// </summary>
    public class SystemAnalogAgcItem : AnalogAgcItem
    {
        public SystemAnalogAgcItem(SntlDB_Node owner)
            : base(owner)
        {
        }
    }

    /// <summary>
    /// Digital AGC of a system.
    /// </summary>
    public class SystemDigitalAgcItem : DigitalAgcItem
    {
        public SystemDigitalAgcItem(SntlDB_Node owner)
            : base(owner)
        {
        }
    }
}
