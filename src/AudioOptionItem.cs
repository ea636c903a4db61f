using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One button cell for the audio option of a channel: its CTCSS/DCS tone and its digital code
    /// (P25 NAC, DMR colour code, NXDN area or RAN), edited together in the AudioOptionDialogbox.
    /// The two fields stay the channel's own items, so the file record is unchanged.
    /// </summary>
    public class AudioOptionItem : ButtonCellItem
    {
        public CtcssDcsItem CtcssDcs;
        public DigitalSubCodeItem DigitalSubCode;

        public AudioOptionItem(SntlDB_Node owner, CtcssDcsItem CtcssDcs, DigitalSubCodeItem DigitalSubCode)
            : base(owner)
        {
            ItemType = ItemType.Button;
            TitleName = "Audio Option";
            this.CtcssDcs = CtcssDcs;
            this.DigitalSubCode = DigitalSubCode;
        }

        /// <summary>
        /// The tone when one is set, else the digital code when one is set, else "Search", e.g.
        /// "CTCSS 67.0Hz", "NAC 293" or "Color Code 1".
        /// </summary>
        public override string ToString()
        {
            if (CtcssDcs.ToString() != CtcssDcs.GetGuiChoices()[0])
            {
                return CtcssDcs.ToString();
            }
            if (DigitalSubCode.ToString() != DigitalSubCode.GetGuiChoices()[0])
            {
                return DigitalSubCode.ToString();
            }
            return "Search";
        }

        public override string ToHpdbString()
        {
            return CtcssDcs.ToHpdbString() + "\t" + DigitalSubCode.ToHpdbString();
        }

        public override void FromHpdb(string sz)
        {
            string[] p = sz.Split('\t');
            if (p.Length >= 2)
            {
                CtcssDcs.FromHpdb(p[0]);
                DigitalSubCode.FromHpdb(p[1]);
            }
        }

        /// <summary>
        /// Takes the dialog's text: a tone clears the digital code and a digital code clears the
        /// tone; a search of any kind clears both. The tone lockout mark " L/O" has no field of
        /// its own and is dropped.
        /// </summary>
        public override bool FromGui(string sz)
        {
            if (String.IsNullOrEmpty(sz))
            {
                return true;
            }
            if (sz.EndsWith(" L/O"))
            {
                sz = sz.Substring(0, sz.Length - 4);
            }
            List<string> tones = CtcssDcs.GetGuiChoices();
            List<string> codes = DigitalSubCode.GetGuiChoices();

            if (sz == "Search")
            {
                CtcssDcs.FromGui(tones[0]);
                DigitalSubCode.FromGui(codes[0]);
                return true;
            }
            if (tones.Contains(sz))
            {
                CtcssDcs.FromGui(sz);
                DigitalSubCode.FromGui(codes[0]);
                return true;
            }
            if (codes.Contains(sz))
            {
                DigitalSubCode.FromGui(sz);
                CtcssDcs.FromGui(tones[0]);
                return true;
            }
            return false;
        }

        public override int GetWidth()
        {
            return 15;
        }

        public override bool IsValidated(string data)
        {
            return true;
        }

        /// <summary>
        /// Offers the tones and the codes of the channel's own lists; the digital lists each start
        /// with the search entry, which the dialog leaves out of its boxes.
        /// </summary>
        public override string dialogbox(string sz)
        {
            List<string> codes = DigitalSubCode.GetGuiChoices();
            AudioOptionDialogbox Dialog = new AudioOptionDialogbox(ToString(),
                CtcssDcs.GetGuiChoices().ToArray(),
                CodesOf(codes, "NAC "),
                CodesOf(codes, "Color Code "),
                CodesOf(codes, "Area "),
                CodesOf(codes, "RAN "));
            if (Dialog.ShowDialog() == DialogResult.OK && FromGui(Dialog.Value))
            {
                return ToString();
            }
            return null;
        }

        private static string[] CodesOf(List<string> codes, string Prefix)
        {
            List<string> list = new List<string>();
            list.Add(codes[0]);
            list.AddRange(codes.FindAll(code => code.StartsWith(Prefix)));
            return list.ToArray();
        }

        public override int Compare(ItemClass y)
        {
            AudioOptionItem item = y as AudioOptionItem;
            if (item == null)
            {
                return 1;
            }
            int result = CtcssDcs.Compare(item.CtcssDcs);
            if (result == 0)
            {
                result = DigitalSubCode.Compare(item.DigitalSubCode);
            }
            return result;
        }
    }
}
