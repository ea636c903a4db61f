/*
 * Holds the battery settings under the "Battery" command tag. The constructor creates one item per
 * setting and then fixes their order in FileItems.
 */
namespace HomePatrol_Sentinel
{
     public class pf_BatteryOpton : SntlDB_Node
    {
        /// <summary>
        /// BatterySave
        /// </summary>
        public OnOffItem BatterySave;
         /// <summary>
        /// Battery Alert Tone
        /// </summary>
        public BatteryAlertToneItem AlertTone;
 	/// <summary>
        /// Battery Alert Interval
        /// </summary>
        public BatteryAlertIntervalItem AlertInterval;
        /// <summary>
        /// Battery Alert Volume
        /// </summary>
        public KeyBeepeItem AlertVolume;
        /// <summary>
        /// dummy item
        /// </summary>
        public ReserveItem Reserve;

        public pf_BatteryOpton(SntlDB_Node parent)
            : base(parent)
        {
            this.BatterySave = new OnOffItem(this,"Battery Save", true);
            this.AlertTone = new BatteryAlertToneItem(this);
	    this.AlertInterval =new BatteryAlertIntervalItem(this);
            // AlertVolume uses the same item type and constructor argument as the key beep setting
            // in the global options.
            this.AlertVolume = new KeyBeepeItem(this, 16);
            this.Reserve = new ReserveItem(this);

            this.CommandTag = "Battery";
            // This order differs from the field order. Two slots share the one Reserve instance,
            // and AlertInterval comes before AlertTone. Moving entries changes which item fills
            // which slot.
            this.FileItems = new ItemClass[] {
                this.BatterySave,
                this.Reserve,
                this.Reserve,
		this.AlertInterval,	
                this.AlertTone,
                this.AlertVolume,
            };
        }
    }

}
