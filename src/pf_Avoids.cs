/*
 * Reads and writes frequency lists in the database file, keeping only entries that pass
 * FrequencyLib.IsValidated and writing them in fixed rows of sixteen padded with reserve items.
 * pf_IfExchanges reuses the same handling under a different command tag.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class pf_Avoids : SntlDB_Node
    {
        public ReserveItem rsvMyId;
        public List<FrequencyItem> FrequenciesList;
        ReserveItem Reserve;

        public pf_Avoids(SntlDB_Node parent)
            : base(parent)
        {
            rsvMyId = new ReserveItem(this);
            Reserve = new ReserveItem(this);
            FrequenciesList = new List<FrequencyItem>();
            CommandTag = "AvoidFreqs";
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                // The first two parameters are not frequencies; every later one is parsed, and
                // values that fail validation are dropped without notice.
                for (int i = 2; i < Parameter.Length; i++)
                {
                    FrequencyItem Item = new FrequencyItem(this);
                    Item.FromHpdb(Parameter[i]);
                    if (FrequencyLib.IsValidated(Item.Value, false))
                    {
                        FrequenciesList.Add(Item);
                    }
                }
            }
        }

        public void Sort()
        {
            FrequenciesList.Sort(new GllComparer());
        }

        public override void WriteFile(StreamWriter hFile)
        {
            List<ItemClass> Elements = new List<ItemClass>();
            // Rounds up to whole blocks: 20 frequencies give (20+15)/16 = 2 lines, the second
            // holding 4 frequencies and 12 reserve slots. An empty list writes no lines.
            int Blocks = (FrequenciesList.Count + 15) / 16;
            for (int block = 0; block < Blocks; block++)
            {
                Elements.Clear();
                Elements.Add(Reserve);
                for (int Count = 0; Count < 16; Count++)
                {
                    if (FrequenciesList.Count > block * 16 + Count)
                    {
                        Elements.Add(FrequenciesList[block * 16 + Count]);
                    }
                    else
                    {
                        Elements.Add(Reserve);
                    }
                }
                // The base writer emits FileItems, so it is replaced for each block before
                // base.WriteFile is called.
                FileItems = Elements.ToArray();

                base.WriteFile(hFile);
            }
        }

        /// <summary>
        /// Puts null entries first and otherwise defers to FrequencyItem.Compare.
        /// </summary>
        private class GllComparer : IComparer<FrequencyItem>
        {
            public int Compare(FrequencyItem x, FrequencyItem y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }
                return x.Compare(y);
            }
        }
    }


    public class pf_IfExchanges : pf_Avoids
    {
        public pf_IfExchanges(SntlDB_Node parent)
            : base(parent)
        {
            CommandTag = "IfxFreqs";
        }
    }
}
