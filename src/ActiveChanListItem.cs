namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Whether the full database takes part in scanning beside the favorites lists; read by the
    /// profile as IsMonitor_Hpdb.
    /// </summary>
    public class ActiveChanListItem : CheckBoxItem
    {
        public ActiveChanListItem(SntlDB_Node owner)
            : base(owner, "Full Database", true)
        {
        }
    }
}
