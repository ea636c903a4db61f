/*
 * Links an area id to a county entry: with a parent it shares the parent's id item and adds an
 * area id, and only these two ids are file columns while the GUI shows the name.
 */
namespace HomePatrol_Sentinel
{
    public class hpdbAreaCounty : HpDB_Node
    {
        internal IdItem AreaId;

        public hpdbAreaCounty(HpDB_Node parent)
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
            CommandTag = "AreaCounty";
            FileItems = new ItemClass[] { MyId, AreaId };
            GuiItems = new ItemClass[] { NameTag };
            Sdbn_Level = SDBN_LEVEL.Channel;
        }
    }
}
