using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Location information collection
    /// </summary>
    public class pf_PoiList : SntlDB_Node
    {
        /// <summary>
        /// The list holds one entry per "InterestingLocation" record read. It is empty until the
        /// file is read, and it has no fixed size.
        /// </summary>
        public List<pf_Poi> List;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public pf_PoiList(SntlDB_Node parent):base(parent) 
        {
            this.List = new List<pf_Poi>();
            this.CommandTag = "InterestingLocation";
        }
        /// <summary>
        /// inizialize List
        /// </summary>
        public void Clear()
        {
            this.List.Clear();

        }
        /// <summary>
        /// Input variable file
        /// </summary>
        /// <param name="CmdTag">command tag</param>
        /// <param name="Parameter">command parameters</param>
        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            // Every matching record adds a new entry. Reading the same file twice without calling
            // Clear() doubles the list.
            if (CmdTag == this.CommandTag)
            {
                // The new entry gets this list's parent as its parent, not the list itself.
                pf_Poi Value = new pf_Poi(this.Parent);
                Value.ReadFile(CmdTag, Parameter);
                this.List.Add(Value);
            }
        }
        /// <summary>
        /// Output variable file
        /// </summary>
        /// <param name="hFile">file handle</param>
        public override void WriteFile(System.IO.StreamWriter hFile)
        {
            // Entries are written in the order they were read or added. An empty list writes
            // nothing.
            foreach (pf_Poi Value in this.List)
            {
                Value.WriteFile(hFile);
            }
        }
    }
}
