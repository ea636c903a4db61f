/*
 * Describes one custom search range: frequency limits, modulation, step, delay, attenuation, AGC
 * and P25 settings, plus the inherited Avoid and HoldTime. It sets its own CommandTag
 * "LimitSearch" and default limits. Instead of storing item arrays, it overrides FileItems and
 * GuiItems with getters that build a fresh array on every read. The collection class creates ten
 * of these and tells them apart by the MyId value at the head of FileItems.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Custom serch setting class
    /// </summary>
    public class pf_CustumSearch: pf_SearchWithScanDept
    {
        /// <summary>
        /// Lower frequency setting.
        /// </summary>
        public FrequencyItem Lower;
        /// <summary>
        /// Upper frequency setting.
        /// </summary>
        public FrequencyItem Upper;
        /// <summary>
        /// Modulation setting.
        /// </summary>
        public ModulationItem Modulation;
        /// <summary>
        /// Seach Step setting.
        /// </summary>
        public SearchStepItem Step;
        /// <summary>
        /// Delay time setting.
        /// </summary>
        public DelayItem Delay;
        /// <summary>
        /// Attenuation setting.
        /// </summary>
        public AttenuatorItem Attenuator;

        /// <summary>
        /// Band incliced setting.
        /// </summary>
        public OnOffItem BankStatus;

        /// <summary>
        /// These AGC and P25 items mirror the ones in the common search settings, but here they
        /// belong to this one range.
        /// </summary>
        public AnalogAgcItem AnalogAgc;
        public DigitalAgcItem DigitalAgc;
        public P25WaitingTimeItem P25WaitingTime;
        public P25ThresholdModeItem P25ThresholdMode;
        public P25ThresholdLevelItem P25ThresholdLevel;

        /// <summary>
        /// Dummy item.
        /// </summary>
        public ReserveItem Reserve;

        /// <summary>
        /// Constructor
        /// </summary>
        public pf_CustumSearch()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public pf_CustumSearch(SntlDB_Node parent)
            : base(parent)
        {
            this.Lower = new FrequencyItem(this);
            this.Upper = new FrequencyItem(this);
            this.Modulation = new ModulationItem(this);
            this.Step = new SearchStepItem(this);
            this.Delay = new DelayItem(this);
            // Every search starts with its bank status on.
            this.BankStatus = new OnOffItem(this, "Bank Status", true);
            this.Attenuator = new AttenuatorItem(this);

            this.AnalogAgc = new AnalogAgcItem(this);
            this.DigitalAgc = new DigitalAgcItem(this);
            this.P25WaitingTime = new P25WaitingTimeItem(this);
            this.P25ThresholdMode = new P25ThresholdModeItem(this);
            this.P25ThresholdLevel = new P25ThresholdLevelItem(this);
            this.Reserve = new ReserveItem(this);

            this.CommandTag = "LimitSearch";
            this.Lower.Title = "Lower";
            this.Upper.Title = "Upper";
            // These defaults equal the first row of the collection's limit table. The collection
            // overwrites both through FromHpdb right after construction.
            this.Lower.Value = 25000000;
            this.Upper.Value = 27999999;
        }

        internal override ItemClass[] FileItems
        {
            get
            {
                // There are twenty slots. MyId and NameTag come first, the shared Reserve fills
                // four slots before HoldTime, and the AGC and P25 items close the list. Because
                // the array is rebuilt on each call, replacing its elements does not change what
                // the next call returns.
                return new ItemClass[]{
                    this.MyId,
                    this.NameTag,
                    this.Lower,
                    this.Upper,
                    this.Modulation,
                    this.Step,
                    this.Delay,
                    this.Attenuator,
                    this.BankStatus,
                    this.Avoid, 
                    this.Reserve,
                    this.Reserve,
                    this.Reserve,
                    this.Reserve,
                    this.HoldTime,
                    this.AnalogAgc,
                    this.DigitalAgc,
                    this.P25WaitingTime,
                    this.P25ThresholdMode,
                    this.P25ThresholdLevel,
                };
            }
        }
        /// <summary>
        /// Get the List of item in GUI for the editor.
        /// </summary>
        internal override ItemClass[] GuiItems
        {
            get
            {
                // Lists the thirteen user-facing settings, leaving out MyId, Avoid, HoldTime and
                // Reserve. It replaces the Avoid/HoldTime list inherited from the base class.
                return new ItemClass[] {
                    this.NameTag,
                    this.Lower,
                    this.Upper,
                    this.Modulation,
                    this.Step,
                    this.Delay,
                    this.Attenuator,
                    this.BankStatus,
                    this.AnalogAgc,
                    this.DigitalAgc,
                    this.P25WaitingTime,
                    this.P25ThresholdMode,
                    this.P25ThresholdLevel,
                  };
            }
        }

        /// <summary>
        /// Get the display string of row header.
        /// </summary>
        /// <param name="row">row index</param>
        /// <returns>string type. "Custom + number(0,1,2..)"</returns>
        public override string RowHeader(int row)
        {
            // Labels rows by index rather than by name, so row 0 reads "Custom 0". It overrides
            // the base version, which returns NameTag.
            return "Custom " + row.ToString();
        }

    }
}
