/*
 * Stores time zone and daylight-saving settings as one ClockOption record: a reserved empty
 * column, then zone, then DST.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// 420_Clock Option
    /// </summary>
    public class pf_ClockOpton : SntlDB_Node
    {
        public TimeZoneItem Zone;
        public TimeDstItem Dst;
        ReserveItem Reserve;
        public pf_ClockOpton(SntlDB_Node parent) : base(parent)
        {
            Zone = new TimeZoneItem(this);
            Dst = new TimeDstItem(this);
            Reserve = new ReserveItem(this);
            CommandTag = "ClockOption";
            FileItems = new ItemClass[] { Reserve,Zone,Dst };
        }
    }
}
