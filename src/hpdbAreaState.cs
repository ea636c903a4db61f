/*
 * Same layout as the county link but tagged AreaState at root level: with a parent it shares the
 * parent's id item and adds an area id, and these two ids are the only file columns.
 */
namespace HomePatrol_Sentinel
{
    public class hpdbAreaState : HpDB_Node
    {
        internal IdItem AreaId;

        public hpdbAreaState(HpDB_Node parent)
          : base(parent)
        {
            if (parent != null)
            {
                MyId = parent.MyId;
                AreaId = new IdItem(parent);
            }
            else
            {
                MyId = new IdItem(this);
                AreaId = new IdItem(this);
            }
            CommandTag = "AreaState";
            FileItems = new ItemClass[] { MyId, AreaId };
            GuiItems = new ItemClass[] { NameTag };
            Sdbn_Level = SDBN_LEVEL.Root;
        }
    }
}
