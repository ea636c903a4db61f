/*
 * Owns the ten custom search ranges under the "LimitSearch" tag. Clear rebuilds them with ids
 * SrchId=1 to 10, default names, and limits from LimitFrequencies. ReadFile routes each line to
 * the search whose id is in Parameter[1], and WriteFile has each search write itself in list
 * order. FileItems is null because the child searches carry the items.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Custom Search setting collection
    /// </summary>
    public class pf_CustumSearchs : SntlDB_Node
    {
        public List<pf_CustumSearch> List;


        public pf_CustumSearchs()
            : this(null)
        {
        }
          /// <summary>
          /// One row per search, lower limit then upper; row i seeds List[i]. As a field
          /// initializer, it is set before the constructor body calls Clear.
          /// </summary>
          private uint[,] LimitFrequencies = new uint[,] {
            { 25000000, 27999999 },
            { 28000000, 29699999 },
            { 29700000, 49999999 },
            { 50000000, 53999999 },
            { 137000000, 143999999 },
            { 144000000, 147999999 },
            { 406000000, 419999999 },
            { 420000000, 449999999 },
            { 450000000, 469999999 },
            { 108000000, 136999999 },
          };
       
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
       public pf_CustumSearchs(SntlDB_Node parent)
            : base(parent)
        {
            this.List = new List<pf_CustumSearch>();
            this.CommandTag = "LimitSearch";

            this.FileItems = null;
            // Running Clear here gives the list its ten entries before any ReadFile lookup.
            this.Clear();
        }
        /// <summary>
        /// initalize
        /// </summary>
        public void Clear()
        {
            // Clear replaces every object, so references held to the old searches no longer belong
            // to this list.
            this.List.Clear();

            for (int id = 0; id < 10; id++)
            {
                pf_CustumSearch Item = new pf_CustumSearch(this);
                // MyId is 1-based while the name uses the 0-based loop index: index 0 gets
                // "SrchId=1" and "Custom 0".
                Item.MyId.FromHpdb("SrchId=" + (id+1));
                Item.Lower.FromHpdb(LimitFrequencies[id, 0].ToString());
                Item.Upper.FromHpdb(LimitFrequencies[id, 1].ToString());
                Item.NameTag.FromHpdb("Custom " + id);
                // The tenth range (108000000–136999999) is renamed after its default name has been
                // set.
                if (id == 9)
                {
                    Item.NameTag.FromHpdb("Air Band");
                }
                Item.Avoid.FromHpdb("Off");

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
                // Lines without an id, or whose id LookFor rejects, are ignored.
                if (Parameter.Length > 1)
                {
                    pf_CustumSearch Item = this.LookFor(Parameter[1]);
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
            foreach (pf_CustumSearch pIem in this.List)
            {
                pIem.WriteFile(hFile);
            }
        }


        /// <summary>
        /// Looking for item
        /// </summary>
        /// <param name="id">keyword</param>
        private pf_CustumSearch LookFor(string id)
        {
            int id10 = 0;

            string[] flag_value = id.Split('=');
            if (flag_value.Length > 1)
            {
                // The tag comparison ignores case, so "srchid=3" works too, and "SrchId=3" returns
                // List[2]. Anything after a second '=' is ignored.
                if (flag_value[0].ToUpper() == "SrchId".ToUpper())
                {
                    // A failed parse leaves id10 at 0, which falls outside 1–10 and yields null.
                    Int32.TryParse(flag_value[1], out id10);
                }
            }
            if ((1 <= id10) && (id10 <= 10))
            {
                return this.List[id10 - 1];
            }

            return null;
        }
    }
}
