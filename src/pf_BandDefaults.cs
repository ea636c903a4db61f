/*
 * Holds the fixed set of default bands, with the name, modulation and step of each, and lets the
 * database file override modulation and step per band. Clear builds one element per table row,
 * with BandId equal to the row index plus one, and ReadFile finds elements by that id, so List
 * must stay in table order. Elements take their row headers from the parent's table through the
 * same index.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One row of the default band table; Name is the text shown as the row header.
    /// </summary>
    public struct DefaultBandInitial
    {
        public string Name;
        public string Modulation;
        public int Step;
        public DefaultBandInitial(string Name, string Modulation, int Step)
        {
            this.Name = Name;
            this.Modulation = Modulation;
            this.Step = Step;
        }
    }

    public class pf_BandDefaults : SntlDB_Node
    {
        public List<pf_BandDefaultElement> List;
        public DefaultBandInitial[] InitialBand = {
            new DefaultBandInitial("  25.0000 -   29.9999","FM",  5000),
            new DefaultBandInitial("  30.0000 -   53.9999","FM", 12500),
            new DefaultBandInitial("  54.0000 -   75.9999","FM", 12500),
            new DefaultBandInitial("  76.0000 -   79.9999","FM", 12500),
            new DefaultBandInitial("  80.0000 -   82.9999","FM", 10000),
            new DefaultBandInitial("  83.0000 -   83.9999","FM", 12500),
            new DefaultBandInitial("  84.0000 -   87.2999","FM", 12500),
            new DefaultBandInitial("  87.3000 -   87.9999","FMB",50000),
            new DefaultBandInitial("  88.0000 -  107.9999","FMB",50000),
            new DefaultBandInitial(" 108.0000 -  136.9999","AM",  8333),
            new DefaultBandInitial(" 137.0000 -  137.9999","FM",  5000),
            new DefaultBandInitial(" 138.0000 -  143.9999","FM", 12500),
            new DefaultBandInitial(" 144.0000 -  145.9999","FM", 12500),
            new DefaultBandInitial(" 146.0000 -  155.9999","FM", 12500),
            new DefaultBandInitial(" 156.0000 -  157.9999","FM", 12500),
            new DefaultBandInitial(" 158.0000 -  160.5999","FM", 10000),
            new DefaultBandInitial(" 160.6000 -  162.0249","FM", 12500),
            new DefaultBandInitial(" 162.0250 -  162.5999","FM", 12500),
            new DefaultBandInitial(" 162.6000 -  173.9999","FM", 10000),
            new DefaultBandInitial(" 174.0000 -  215.9999","WFM",50000),
            new DefaultBandInitial(" 216.0000 -  224.9999","FM",  5000),
            new DefaultBandInitial(" 225.0000 -  399.9999","AM", 25000),
            new DefaultBandInitial(" 400.0000 -  405.9999","FM", 12500),
            new DefaultBandInitial(" 406.0000 -  439.9999","FM",  6250),
            new DefaultBandInitial(" 440.0000 -  449.9999","FM",  5000),
            new DefaultBandInitial(" 450.0000 -  465.9999","FM",  5000),
            new DefaultBandInitial(" 466.0000 -  469.9999","FM", 10000),
            new DefaultBandInitial(" 470.0000 -  520.0000","FM",  6250),
            new DefaultBandInitial(" 758.0000 -  893.9999","FM", 12500),
            new DefaultBandInitial(" 894.0000 -  960.0000","FM", 12500),
            new DefaultBandInitial("1240.0000 - 1300.0000","FM", 12500)};

        /// <summary>
        /// Every constructor call rebuilds the defaults through Clear.
        /// </summary>
        public pf_BandDefaults()
            : this(null)
        {
        }

        public pf_BandDefaults(SntlDB_Node parent)
            : base(parent)
        {
            List = new List<pf_BandDefaultElement>();
            CommandTag = "BandDefault";
            // The parent writes nothing itself, and WriteFile writes each element's own line.
            FileItems = null;
            Clear();
        }

        /// <summary>
        /// BandId starts at 1, while the NameTag number starts at 0, so the first band gets
        /// "BandId=1" and "Band 0".
        /// </summary>
        public void Clear()
        {
            List.Clear();
            for (int Count = 0; Count < InitialBand.Length; Count++)
            {
                pf_BandDefaultElement Item = new pf_BandDefaultElement(this);
                Item.MyId.FromHpdb("BandId=" + (Count + 1).ToString());
                Item.Modulation.FromHpdb(InitialBand[Count].Modulation);
                Item.Step.FromHpdb(InitialBand[Count].Step.ToString());
                Item.NameTag.FromHpdb("Band " + Count.ToString());
                List.Add(Item);
            }
        }

        /// <summary>
        /// Updates only an existing element. A line with an unknown or out-of-range id is ignored,
        /// so the band count always equals the table length.
        /// </summary>
        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag && Parameter.Length > 1)
            {
                pf_BandDefaultElement Item = LookFor(Parameter[1]);
                if (Item != null)
                {
                    Item.ReadFile(CmdTag, Parameter);
                }
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            foreach (pf_BandDefaultElement Item in List)
            {
                Item.WriteFile(hFile);
            }
        }

        /// <summary>
        /// Accepts "BandId=N" with the key in any case. "BandId=3" returns List[2], while
        /// "BandId=0", a non-numeric N or a missing '=' leaves BandID outside the valid range and
        /// returns null.
        /// </summary>
        pf_BandDefaultElement LookFor(string id)
        {
            int BandID = 0;
            string[] Item = id.Split('=');
            if (Item.Length > 1)
            {
                if (Item[0].ToUpper() == "BandId".ToUpper())
                {
                    int.TryParse(Item[1], out BandID);
                }
            }
            if (1 <= BandID && BandID <= InitialBand.Length)
            {
                return List[BandID - 1];
            }
            return null;
        }
    }

    public class pf_BandDefaultElement : SntlDB_Node
    {
        public BandDefaultsModulationItem Modulation;
        public BandDefaultsStepItem Step;

        public pf_BandDefaultElement()
            : this(null)
        {
        }

        public pf_BandDefaultElement(SntlDB_Node parent)
            : base(parent)
        {
            Modulation = new BandDefaultsModulationItem(this);
            Step = new BandDefaultsStepItem(this);
            CommandTag = "BandDefault";
        }

        /// <summary>
        /// Written in this order: id, then modulation, then step.
        /// </summary>
        internal override ItemClass[] FileItems
        {
            get
            {
                return new ItemClass[] { MyId, Modulation, Step };
            }
        }

        /// <summary>
        /// The id is left out here, so the grid shows only modulation and step.
        /// </summary>
        internal override ItemClass[] GuiItems
        {
            get
            {
                return new ItemClass[] { Modulation, Step };
            }
        }

        /// <summary>
        /// Requires the parent to be a pf_BandDefaults and row to index into its InitialBand table.
        /// </summary>
        public override string RowHeader(int row)
        {
            pf_BandDefaults Parent = this.Parent as pf_BandDefaults;
            return Parent.InitialBand[row].Name;
        }

        public override int RowHeadersWidth
        {
            get
            {
                return 176;
            }
        }
    }
}
