using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// FavoriteDB BandPlan (Motorola Type)
    /// </summary>
    public class hpdbBandPlan_Mot : HpDB_Node
    {
        /// <summary>
        /// Each band plan items
        /// </summary>
        public List<hpdbBpMot_element> bandplans = new List<hpdbBpMot_element>();

        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbBandPlan_Mot(HpDB_Node parent) : base(parent)
        {
            // Both constructors share this setup, so the item layout is the same for both.
            this.Initialize(parent);
        }
        /// <summary>
        /// Constructer
        /// </summary>
        public hpdbBandPlan_Mot()
            : base(null)
        {
            this.Initialize(null);
        }
        private void Initialize(HpDB_Node parent)
        {
            CommandTag = "BandPlan_Mot";
            // 6 plans with 4 fields each, plus the ID, give 25 items.
            FileItems = new ItemClass[6 * 4 + 1];

            // Reads MyId from parent, so parent must not be null here.
            MyId = parent.MyId;

            FileItems[0] = MyId;

            int index = 1;
            // The file order for each plan is lower, upper, spacing, offset. GuiItems uses a
            // different order, with spacing before offset.
            for (int i = 0; i < 6; i++)
            {
                hpdbBpMot_element bp_element = new hpdbBpMot_element(parent);
                bandplans.Add(bp_element);
                FileItems[index++] = bandplans[i].LowerFrequency;
                FileItems[index++] = bandplans[i].UpperFrequency;
                FileItems[index++] = bandplans[i].SpacingFrequency;
                FileItems[index++] = bandplans[i].OffsetChannel;
            }
        }

        /// <summary>
        /// Copy to Favorites Item
        /// </summary>
        /// <param name="FaveSite">Favorites Site</param>
        public void AppendFavorite(flSite FaveSite)
        {
            // Replaces the site's Motorola plan. Each field is copied through its file text, so
            // the new objects are separate from the source.
            FaveSite.MotBandPlan = new hpdbBandPlan_Mot(FaveSite);
            for (int i = 0; i < bandplans.Count; i++)
            {
                FaveSite.MotBandPlan.bandplans[i].LowerFrequency.FromHpdb(bandplans[i].LowerFrequency.ToHpdbString());
                FaveSite.MotBandPlan.bandplans[i].UpperFrequency.FromHpdb(bandplans[i].UpperFrequency.ToHpdbString());
                FaveSite.MotBandPlan.bandplans[i].OffsetChannel.FromHpdb(bandplans[i].OffsetChannel.ToHpdbString());
                FaveSite.MotBandPlan.bandplans[i].SpacingFrequency.FromHpdb(bandplans[i].SpacingFrequency.ToHpdbString());
            }
        }
        /// <summary>
        /// Checks if the site is empty or not
        /// </summary>
        /// <returns>bool</returns>
        public bool IsEmpty()
        {
            //At least one LowerFrequency item has a value indicated the checked for can stop there
            foreach (hpdbBpMot_element box in bandplans)
            {
                // Only the lower frequency is checked. A plan with just an upper frequency or
                // spacing still counts as empty.
                if (box.LowerFrequency.Value > 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// BandPlan Motorola Element
    /// </summary>
    public class hpdbBpMot_element : HpDB_Node
    {
        internal BandPlanFreqItem LowerFrequency;
        internal BandPlanFreqItem UpperFrequency;
        internal MotOffsetChannelItem OffsetChannel;
        internal MotSpacingFrequencyItem SpacingFrequency;

        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbBpMot_element(HpDB_Node parent) : base(parent)
        {
            this.Initialize(parent);
        }
        /// <summary>
        /// Constructer
        /// </summary>
        public hpdbBpMot_element()
            : base(null)
        {
            this.Initialize(null);
        }
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="parent">Parent Node</param>
        private void Initialize(HpDB_Node parent)
        {
            LowerFrequency = new BandPlanFreqItem(parent, true);
            // LowerFrequency uses true and UpperFrequency uses false. The flag is what tells the
            // two items apart.
            UpperFrequency = new BandPlanFreqItem(parent, false);
            OffsetChannel = new MotOffsetChannelItem(parent);
            SpacingFrequency = new MotSpacingFrequencyItem(parent);
            LowerFrequency.Title = "Lower (MHz)";
            UpperFrequency.Title = "Upper (MHz)";
            SpacingFrequency.Title = "Spacing (kHz)";
            OffsetChannel.Title = "Offset";
            GuiItems = new ItemClass[] { LowerFrequency, UpperFrequency, SpacingFrequency, OffsetChannel };
        }
        /// <summary>
        /// Gets the header string for the row given the rows index
        /// </summary>
        /// <param name="row">row index</param>
        /// <returns>string</returns>
        public override string RowHeader(int row)
        {
            // Rows are numbered from 1. For example, row 0 shows "Band Plan 1".
            return " Band Plan " + (row + 1).ToString();
        }
        /// <summary>
        /// Gets te header width for the display grid
        /// </summary>
        public override int RowHeadersWidth
        {
            get
            {
                return 140;
            }
        }
    }
}
