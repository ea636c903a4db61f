/*
 * Defines an on/off Attenuator option that starts off, plus a department variant that narrows
 * where the option is shown.
 */
namespace HomePatrol_Sentinel
{
    #region AttenuatorItem
    public class AttenuatorItem : OnOffItem
    {
        public AttenuatorItem(SntlDB_Node owner)
            : base(owner, "Attenuator", false)
        {
        }
    }

    public class DepartmentAttenuatorItem : AttenuatorItem
    {
        public DepartmentAttenuatorItem(SntlDB_Node owner)
            : base(owner)
        {

        }

        public override bool IsActive()
        {
            bool Active = true;

            // Nodes at any level other than department keep the option active. On a department
            // node it shows only when the node's Id is a site Id.
            if (owner.Sdbn_Level == SDBN_LEVEL.Department)
            {
                Active = (owner.MyId.IdType == ID_TYPE.SiteId);
            }

            return Active;
        }
    }
    #endregion
}
