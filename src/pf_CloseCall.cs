/*
 * Holds the close call settings under the "CloseCall" tag. It builds on the search-with-scan node,
 * so it inherits HoldTime and that node's GUI list of Avoid and HoldTime. The constructor creates
 * the items and seeds their defaults through FromHpdb. It then lists them in FileItems, where each
 * alert option object is split into its tone, volume, color and pattern parts.
 */
namespace HomePatrol_Sentinel
{
    public class pf_CloseCall : pf_SearchWithScanDept
    {
        public ReserveItem Reserve;

        public CloseCallPauseTimeItem PauseTime;
        public AlertToneOptionItem AlertToneOption;
        public AlertLightOptionItem AlertLightOption;

        public OnOffItem Band_VhfLow1;
        public OnOffItem Band_VhfLow2;
        public OnOffItem Band_Air;
        public OnOffItem Band_VhfHigh1;
        public OnOffItem Band_VhfHigh2;
        public OnOffItem Band_Uhf;
        public OnOffItem Band_800;
        /// <summary>
        /// Holds the same seven band items as the Band_ fields, in the same order, so both routes
        /// reach one object.
        /// </summary>
        public OnOffItem[] ccBands;

        public pf_CloseCall(SntlDB_Node parent)
            : base(parent)
        {
            this.Reserve = new ReserveItem(this);
            // Avoid is not declared in this class. It is assigned here because the inherited GUI
            // list and FileItems both refer to it.
            this.Avoid = new AvoidItem(this);
            this.PauseTime = new CloseCallPauseTimeItem(this);

            this.AlertToneOption = new AlertToneOptionItem(this);
            this.AlertLightOption = new AlertLightOptionItem(this);

            this.Band_VhfLow1 = new OnOffItem(this, "VHF Low 1 \t( 25 -  54 MHz)", true);
            this.Band_VhfLow2 = new OnOffItem(this, "VHF Low 2 \t( 54 - 108 MHz)", true);
            this.Band_Air = new OnOffItem(this, "Air \t\t(108 - 137 MHz)", true);
            this.Band_VhfHigh1 = new OnOffItem(this, "VHF High 1 \t(137 - 225 MHz)", true);
            this.Band_VhfHigh2 = new OnOffItem(this, "VHF High 2 \t(225 - 320 MHz)", true);
            this.Band_Uhf = new OnOffItem(this, "UHF \t\t(320 - 520 MHz)", true);
            this.Band_800 = new OnOffItem(this, "800MHz+ \t(758 -1300 MHz)", true);
            this.ccBands = new OnOffItem[]
            {
                        this.Band_VhfLow1,
                        this.Band_VhfLow2,
                        this.Band_Air,
                        this.Band_VhfHigh1,
                        this.Band_VhfHigh2,
                        this.Band_Uhf,
                        this.Band_800,
            };

            // Defaults are passed as text through FromHpdb, the same call used for parsed values,
            // rather than set on typed properties.
            this.Avoid.FromHpdb("Off");
            this.AlertToneOption.AlertTone.FromHpdb("1");
            this.AlertToneOption.AlertVolume.FromHpdb("Auto");
            this.AlertLightOption.AlertColor.FromHpdb("Yellow");
            this.AlertLightOption.AlertPattern.FromHpdb("Slow Blink");
            this.NameTag.FromHpdb("Close Call Hits");

            this.CommandTag = "CloseCall";
            // There are eighteen slots. The shared Reserve fills the first two and the two after
            // the bands, and the inherited HoldTime comes last.
            this.FileItems = new ItemClass[] {
                this.Reserve,
                this.Reserve,
                this.Avoid,
                this.PauseTime,
                this.AlertToneOption.AlertTone,
                this.AlertToneOption.AlertVolume,
                this.AlertLightOption.AlertColor,
                this.AlertLightOption.AlertPattern,
                this.Band_VhfLow1,
                this.Band_VhfLow2,
                this.Band_Air,
                this.Band_VhfHigh1,
                this.Band_VhfHigh2,
                this.Band_Uhf,
                this.Band_800,
                this.Reserve,
                this.Reserve,
                this.HoldTime
            };
        }
    };
}
