/*
 * A root node that carries a time stamp, which both constructors set to the time the node is made.
 */
namespace HomePatrol_Sentinel
{
    public class HpDB_RootNode : HpDB_Node
    {
        public TiemStampItem TimeStamp;

        public HpDB_RootNode(HpDB_Node Parent)
          : base(Parent)
        {
            TimeStamp = new TiemStampItem(this);
        }

        public HpDB_RootNode()
        {
            TimeStamp = new TiemStampItem(this);
        }
    }
}
