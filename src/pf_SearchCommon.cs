/*
 * Holds the settings shared by searches under "SearchCommon": repeater find, attenuation, delay,
 * modulation, and the analog/digital AGC and P25 items. Each item is created in the constructor
 * and then ordered in FileItems.
 */
namespace HomePatrol_Sentinel
{
    public class pf_SearchCommon : SntlDB_Node
    {
        public OnOffItem RepeaterFind;
        public AttenuatorItem Attenuator;
        public DelayItem Delay;
        public ModulationItem Modulation;

        public AnalogAgcItem AnalogAgc;
        public DigitalAgcItem DigitalAgc;
        public P25WaitingTimeItem P25WaitingTime;
        public P25ThresholdModeItem P25ThresholdMode;
        public P25ThresholdLevelItem P25ThresholdLevel;

        /// <summary>
        /// dummy
        /// </summary>
        public ReserveItem Reserve;

        public pf_SearchCommon(SntlDB_Node parent)
            : base(parent)
        {
            // Repeater find starts off; the other items take the defaults their own types give.
            this.RepeaterFind = new OnOffItem(this, "Repeater Find", false);
            this.Attenuator = new AttenuatorItem(this);
            this.Delay = new DelayItem(this);
            this.Modulation = new ModulationItem(this);
            this.AnalogAgc = new AnalogAgcItem(this);
            this.DigitalAgc = new DigitalAgcItem(this);
            this.P25WaitingTime = new P25WaitingTimeItem(this);
            this.P25ThresholdMode = new P25ThresholdModeItem(this);
            this.P25ThresholdLevel = new P25ThresholdLevelItem(this);
            this.Reserve = new ReserveItem(this);

            this.CommandTag = "SearchCommon";
            // There are ten slots, with Reserve first. The order differs from a custom search,
            // where Modulation comes before Delay and the AGC and P25 items come after HoldTime.
            this.FileItems = new ItemClass[]
            {
                this.Reserve,
                this.RepeaterFind,
                this.Attenuator,
                this.Delay,
                this.Modulation,
                this.AnalogAgc,
                this.DigitalAgc,
                this.P25WaitingTime,
                this.P25ThresholdMode,
                this.P25ThresholdLevel,
             };
        }
    }
}
