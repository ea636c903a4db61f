/*
 * Base for search nodes that take part in search with scan. It adds a HoldTime item, shows Avoid
 * and HoldTime in its GUI list, and labels every row with NameTag.
 */
namespace HomePatrol_Sentinel
{
    public class pf_SearchWithScanDept : SntlDB_Node
    {
        public HoldTimeForSwsItem HoldTime;

        public pf_SearchWithScanDept()
            : this(null)
        {
        }
        public pf_SearchWithScanDept(SntlDB_Node parent)
            : base(parent)
        {
            this.HoldTime = new HoldTimeForSwsItem(this);
        }

        internal override ItemClass[] GuiItems
        {
            get
            {
                return new ItemClass[] 
                {
                    this.Avoid,
                    this.HoldTime
                };
            }
        }
        public override int RowHeadersWidth
        {
            get
            {
                return 154;
            }
        }
        public override string RowHeader(int row)
        {
            // Ignores the row index, so every row shows the node's name. The custom search
            // overrides this.
            return this.NameTag.ToString();
        }
    }
}
