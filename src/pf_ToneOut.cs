/*
 * Owns the 32 tone-out channels under the "ToneOut" tag. Clear rebuilds them with ids ToneOutId=1
 * to 32, names "Tone-Out 0" to "Tone-Out 31", and frequencies starting at 137000000 in steps of
 * 1000000. ReadFile routes a line to the channel named in Parameter[1], and WriteFile has each
 * channel write itself in list order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class pf_ToneOut : SntlDB_Node
    {
        public List<pf_ToneOutChannel> List;

        public pf_ToneOut()
            : this(null)
        {
        }
        public pf_ToneOut(SntlDB_Node parent)
            : base(parent)
        {
            this.List = new List<pf_ToneOutChannel>();
            this.CommandTag = "ToneOut";

            // FileItems is null because each channel supplies its own items.
            this.FileItems = null;

            this.Clear();
        }

        public void Clear()
        {
            this.List.Clear();
            // Channel n gets 137000000 + n × 1000000, so the last one, n = 31, gets 168000000.
            uint freq = 137000000;
            for (int id = 0; id < 32; id++)
            {
                pf_ToneOutChannel Item = new pf_ToneOutChannel(this);
                // The id is 1-based and the name is 0-based: loop index 0 gives ToneOutId=1 and
                // "Tone-Out 0".
                Item.MyId.FromHpdb("ToneOutId=" + (id + 1).ToString());
                Item.NameTag.FromHpdb("Tone-Out " + id);

                Item.Frequency.FromHpdb(freq.ToString());

		freq += 1000000;

                this.List.Add(Item);
            }
        }

        /// <summary>
        /// Read variable 
        /// </summary>
        /// <param name="CmdTag">Command tag name</param>
        /// <param name="Parameter">Command parameters</param>
        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == this.CommandTag)
            {
                // Lines with no id, or with an id LookFor rejects, are dropped.
                if (Parameter.Length > 1)
                {
                    pf_ToneOutChannel Item = this.LookFor(Parameter[1]);
                    if (Item != null)
                    {
                        Item.ReadFile(CmdTag, Parameter);
                    }
               }
           }
        }

        /// <summary>
        /// Write variable 
        /// </summary>
        /// <param name="hFile">file handle</param>
        public override void WriteFile(StreamWriter hFile)
        {
            foreach (pf_ToneOutChannel pIem in this.List)
            {
                pIem.WriteFile(hFile);
            }
        }

        /// <summary>
        /// Looking for item
        /// </summary>
        /// <param name="id">keyword</param>
        private pf_ToneOutChannel LookFor(string id)
        {
            int id10 = 0;

            string[] flag_value = id.Split('=');
            if (flag_value.Length > 1)
            {
                // Case is ignored, so "toneoutid=5" returns List[4]. A bad number leaves id10 at
                // 0, outside 1–32, which gives null.
                if (flag_value[0].ToUpper() == "ToneOutId".ToUpper())
                {
                    Int32.TryParse(flag_value[1], out id10);
                }
            }
            if ((1 <= id10) && (id10 <= 32))
            {
                return this.List[id10 - 1];
            }

            return null;
        }
    }
}
