/*
 * Holds ten user-defined broadcast screen bands under "CustomBroadcastScreen". Each band is an
 * enable switch plus lower and upper frequency items, and the switches are all off by default.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Band Status Setting
    /// </summary>
    public class pf_CustomBroadcastScreen : SntlDB_Node
    {
        public OnOffItem[] CustomBandEnable;
        public FrequencyItem[] CustomBandLower;
        public FrequencyItem[] CustomBandUpper;

        public pf_CustomBroadcastScreen(SntlDB_Node parent)
            : base(parent)
        {
            this.CommandTag = "CustomBroadcastScreen";

            this.CustomBandEnable = new OnOffItem[10];
            this.CustomBandLower = new FrequencyItem[10];
            this.CustomBandUpper = new FrequencyItem[10];
            // Thirty slots, three per band, so the size must match the loop count of 10.
            this.FileItems = new ItemClass[30];
            for (int index = 0; index < 10; index++)
            {
                this.CustomBandEnable[index] = new OnOffItem(this, "Band " + index.ToString(), false);
                this.CustomBandLower[index] = new FrequencyItem(this, true);
                this.CustomBandUpper[index] = new FrequencyItem(this, true);

                // Each band's three items sit side by side: band 4 takes slots 12, 13 and 14
                // (enable, lower, upper).
                this.FileItems[index * 3 + 0] = this.CustomBandEnable[index];
                this.FileItems[index * 3 + 1] = this.CustomBandLower[index];
                this.FileItems[index * 3 + 2] = this.CustomBandUpper[index];
            }

        }
    }
}
