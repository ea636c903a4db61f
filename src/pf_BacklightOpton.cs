/*
 * Groups the backlight settings into one Backlight record: a reserved field followed by the
 * dimmer, the squelch and keypress light events, and the timer, in the column order set by
 * FileItems.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Backlight Option
    /// </summary>
    public class pf_BacklightOpton : SntlDB_Node
    {
        public BacklightDimmerItem Dimmer;
        public BacklightEvent4SquelchItem SqLight;
        public BacklightEvent4KeyPressItem KeypressLight;
        public BacklightTimerEventItem BacklightTimer;
        public ReserveItem Reserve;
        public pf_BacklightOpton(SntlDB_Node parent) : base(parent)
        {
            Dimmer = new BacklightDimmerItem(this);
            SqLight = new BacklightEvent4SquelchItem(this,"Squelch");
            KeypressLight = new BacklightEvent4KeyPressItem(this, "Keypress");
            BacklightTimer = new BacklightTimerEventItem(this);
            // Writes an empty first field and ignores whatever is read there.
            Reserve = new ReserveItem(this);
            CommandTag = "Backlight";
            FileItems = new ItemClass[] { Reserve,Dimmer,SqLight,KeypressLight,BacklightTimer };
        }
    }
}
