using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// FavoriteDB BandPlan (P25 Type)
    /// </summary>
    public class hpdbBandPlan_P25 : HpDB_Node
    {
        /// <summary>
        /// Each band plan items
        /// </summary>
        public List<hpdbBpP25_element> bandplans = new List<hpdbBpP25_element>();

        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbBandPlan_P25(HpDB_Node parent) : base(parent)
        {
            CommandTag = "BandPlan_P25";
            // 16 plans with 2 fields each, plus the ID, give 33 items.
            FileItems = new ItemClass[16 * 2 + 1];

            MyId = parent.MyId;

            mFileItems[0] = MyId;

            int index = 1;
            // Each plan adds a base and a spacing item in that order. The file column order
            // follows this loop.
            for (int i = 0; i < 16; i++)
            {
                this.bandplans.Add(new hpdbBpP25_element(parent));
                mFileItems[index++] = bandplans[i].BaseFrequency;
                mFileItems[index++] = bandplans[i].SpacingFrequency;
            }
        }

        /// <summary>
        /// Copy to Favorites Item
        /// </summary>
        /// <param name="FaveSite">Favorites Site</param>
        public void AppendFavorite(flSite FaveSite)
        {
            // Replaces the site's P25 plan. The copy goes through the file text form of each
            // value.
            FaveSite.P25BandPlan = new hpdbBandPlan_P25(FaveSite);
            for (int i = 0;i < bandplans.Count;i++)
            {
                FaveSite.P25BandPlan.bandplans[i].BaseFrequency.FromHpdb(bandplans[i].BaseFrequency.ToHpdbString());
                FaveSite.P25BandPlan.bandplans[i].SpacingFrequency.FromHpdb(bandplans[i].SpacingFrequency.ToHpdbString());
            }
        }
    }
    /// <summary>
    /// BandPlan P25 Element
    /// </summary>
    public class hpdbBpP25_element : HpDB_Node
    {
        internal BandPlanFreqItem BaseFrequency;
        internal FreqKHzItem SpacingFrequency;

        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbBpP25_element(HpDB_Node parent) : base(parent)
        {
            this.Initialize(parent);
        }
        /// <summary>
        /// Constructer
        /// </summary>
        public hpdbBpP25_element() : base(null)
        {
            this.Initialize(null);
        }
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="parent">Parent Node</param>
        private void Initialize(HpDB_Node parent)
        {
            // BaseFrequency is built with true, while the Motorola upper frequency uses false. The
            // flag is a setting of BandPlanFreqItem.
            BaseFrequency = new BandPlanFreqItem(parent, true);
            SpacingFrequency = new FreqKHzItem(parent);
            BaseFrequency.Title = "Base (MHz)";
            SpacingFrequency.Title = "Spacing (kHz)";
            // Spacing is limited to 125 to 128000 kHz.
            SpacingFrequency.Min = 125u;
            SpacingFrequency.Max = 128000u;
            GuiItems = new ItemClass[] { BaseFrequency, SpacingFrequency };
        }
        /// <summary>
        /// Gets the header string for the row given the rows index
        /// </summary>
        /// <param name="row">row index</param>
        /// <returns>string</returns>
        public override string RowHeader(int row)
        {
            // Rows are labelled in hexadecimal. For example, row 10 shows "Band Plan A", and the
            // 16 rows run from 0 to F.
            return " Band Plan " + row.ToString("X");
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
