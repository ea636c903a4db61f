/*
 * Holds the global scanner settings under "GlobalSetting". These cover the channel list,
 * attenuation, priority and close call modes, search keys, key lock and beep, volume, squelch, and
 * the search-with-scan options. The constructor creates each item with its title or argument and
 * then fixes their order in FileItems. No GuiItems list is set here.
 */
namespace HomePatrol_Sentinel
{
    public class pf_GlobalOption : SntlDB_Node
    {
        public ActiveChanListItem ActiveChanList;
        public AttenuatorItem  Attenuator;
        /// <summary>
        /// Priority scan mode
        /// </summary>
        public DualWatchItem PriorityScanMode;
        /// <summary>
        /// Close call mode
        /// </summary>
        public DualWatchItem CloseCallMode;
        public WxPriorityModeItem WxPriority;
        public PriorityIntervalItem PriorityInterval;
        public PriorityMaxChannelItem PriorityMaxChannel;

        /// <summary>
        /// Srch key Setting1
        /// </summary>
        public SearchKeyItem SrchKey1;
        /// <summary>
        /// Srch key setting2
        /// </summary>
        public SearchKeyItem SrchKey2;
        /// <summary>
        /// Serch key setting3
        /// </summary>
        public SearchKeyItem SrchKey3;

        /// <summary>
        /// Key Lock
        /// </summary>
        public OnOffItem KeyLock;
        /// <summary>
        /// Key Beep
        /// </summary>
        public KeyBeepeItem KeyBeep;

        /// <summary>
        /// System Voulum
        /// </summary>
        public VolumValueItem SystemVolume;
        /// <summary>
        /// System Squelch
        /// </summary>
        public SquelchValueItem SystemSquelch;
        /// <summary>
        /// Monitor Search with Scan
        /// </summary>
        public OnOffItem SearchWithScanList;
        /// <summary>
        /// Avaid mode Setting duaring search with scanning
        /// </summary>
        public AvoidItem  SearchWithScanSystem;
       /// <summary>
        /// dummy item
        /// </summary>
        public ReserveItem Reserve;

        public pf_GlobalOption(SntlDB_Node parent)
            : base(parent)
        {
            this.ActiveChanList =new ActiveChanListItem(this);
            this.Attenuator = new AttenuatorItem(this);
            // The priority and close call modes are created by title alone, with no default passed
            // in.
            this.PriorityScanMode = new DualWatchItem(this, "Priority Scan Mode");
            this.CloseCallMode = new DualWatchItem(this, "Close Call Mode");
	    this.WxPriority = new WxPriorityModeItem(this);
	    this.PriorityInterval =new PriorityIntervalItem(this);
	    this.PriorityMaxChannel =new PriorityMaxChannelItem(this);
            this.SrchKey1 = new SearchKeyItem(this, "Srch Key1",2);
            this.SrchKey2 = new SearchKeyItem(this, "Srch Key2",3);
            this.SrchKey3 = new SearchKeyItem(this, "Srch Key3",4);
            this.KeyLock = new OnOffItem(this,"Keypad Lock", false);
            // Uses the same type and argument as the battery alert volume.
            this.KeyBeep = new KeyBeepeItem(this, 16);
            this.SystemVolume = new VolumValueItem(this);
            this.SystemSquelch = new SquelchValueItem(this);
            // Starts off, and is followed directly by the paired AvoidItem in FileItems.
            this.SearchWithScanList = new OnOffItem(this,"Monitor Search with Scan" , false);
            this.SearchWithScanSystem =new AvoidItem(this);
            this.Reserve = new ReserveItem(this);

            this.CommandTag = "GlobalSetting";
            // There are seventeen slots. The single Reserve sits third, between Attenuator and
            // PriorityScanMode, and every other item appears once. Reordering shifts every
            // following slot.
            this.FileItems = new ItemClass[] {
                this.ActiveChanList,
                this.Attenuator,
                this.Reserve,
                this.PriorityScanMode,
                this.CloseCallMode,
                this.WxPriority,
                this.PriorityInterval,
                 this.PriorityMaxChannel,
              this.SrchKey1,
              this.SrchKey2,
              this.SrchKey3,
                this.KeyLock,
                this.KeyBeep,
                this.SystemVolume,
                this.SystemSquelch,
                this.SearchWithScanList,
                this.SearchWithScanSystem,
            };
        }
    }
}
