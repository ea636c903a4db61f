/*
 * Holds on/off switches for four preset broadcast band groups under "PresetBroadcastScreen", all
 * off by default.
 */
namespace HomePatrol_Sentinel
{
    public class pf_PresetBroadcastScreen : SntlDB_Node
    {
        public OnOffItem[] BroadcastBands;
        public OnOffItem DummyBand;

        public pf_PresetBroadcastScreen(SntlDB_Node parent)
            : base(parent)
        {
            this.BroadcastBands = new OnOffItem[] { 
                    new OnOffItem(this, "Pager",false),
                    new OnOffItem(this, "FM",false),
                    new OnOffItem(this, "UHF TV",false),
                    new OnOffItem(this, "VHF TV",false)
                };
            // Untitled and off. It fills the fifth FileItems slot after the four bands and is not
            // part of BroadcastBands, so loops over that array do not reach it.
            this.DummyBand = new OnOffItem(this, "", false);

            this.CommandTag = "PresetBroadcastScreen";
            this.FileItems = new ItemClass[] { 
                    this.BroadcastBands[0], 
                    this.BroadcastBands[1], 
                    this.BroadcastBands[2], 
                    this.BroadcastBands[3], 
                    this.DummyBand,
                };
       }
    }
}
