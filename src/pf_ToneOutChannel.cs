/*
 * Describes one tone-out channel: frequency, modulation, two tones, attenuation, delay, AGC and
 * alert tone/light options. Like the custom search, it overrides FileItems and GuiItems with
 * getters that build new arrays. FileItems starts with MyId, whose ToneOutId value the collection
 * matches lines against, and it splits the alert option objects into their parts. GuiItems shows
 * each option object as one entry.
 */
namespace HomePatrol_Sentinel
{
    public class pf_ToneOutChannel : SntlDB_Node
    {
        public FrequencyItem Frequency;
        public ToneoutModulationItem Modulation;
        public ToneoutDelayItem Delay;
        public AttenuatorItem Attenuator;
        public AnalogAgcItem AnalogAgc;
        public AlertToneOptionItem AlertToneOption;
        public AlertLightOptionItem AlertLightOption;
        public ToneoutTone ToneA;
        public ToneoutTone ToneB;
        public ReserveItem Reserve;

        public pf_ToneOutChannel()
            : this(null)
        {
        }
        public pf_ToneOutChannel(SntlDB_Node parent)
            : base(parent)
        {
            // Uses the same tag as the collection, which passes its matched lines straight to the
            // channel.
            this.CommandTag = "ToneOut";

            this.Frequency = new FrequencyItem(this);
            this.Modulation =new ToneoutModulationItem(this);
            this.Delay = new ToneoutDelayItem(this, "Delay");
            this.Attenuator = new AttenuatorItem(this);
            this.AnalogAgc = new AnalogAgcItem(this);
            this.AlertToneOption =new AlertToneOptionItem(this);
            this.AlertLightOption = new AlertLightOptionItem(this);
            this.ToneA =new ToneoutTone(this, "Tone A (Hz)");
	    this.ToneB =new ToneoutTone(this, "Tone B (Hz)");
            this.Reserve = new ReserveItem(this);
        }

        internal override ItemClass[] FileItems
        {
            get
            {
                // There are fourteen slots: MyId, NameTag and the Reserve, then the settings. The
                // two tones follow Modulation and come before Attenuator.
                return new ItemClass[]{
                    this.MyId,
                    this.NameTag,
                    this.Reserve,
                    this.Frequency, 
                    this.Modulation,
                    this.ToneA,
                    this.ToneB,
                    this.Attenuator,
                    this.Delay,
                    this.AnalogAgc,
                    this.AlertToneOption.AlertTone,
                    this.AlertToneOption.AlertVolume,
                    this.AlertLightOption.AlertColor,
                    this.AlertLightOption.AlertPattern,
                };
            }
        }

        internal override ItemClass[] GuiItems
        {
            get
            {
                // MyId and Reserve are left out of this list.
                return new ItemClass[] {
                    this.NameTag,
                    this.Frequency, 
                    this.Modulation,
                    this.ToneA,
                    this.ToneB,
                    this.Attenuator,
                    this.Delay,
                    this.AnalogAgc,
                    this.AlertToneOption,
                    this.AlertLightOption,
                };
            }
         }

        public override string RowHeader(int row)
        {
            // Labels rows by position, so row 0 reads "No.0" whatever the channel's name.
            return "No." + row.ToString();
        }
    }
}
