/*
 * Defines a checkbox Avoid option, unchecked by default, whose entries come from AvoidingList,
 * plus a department variant limited by Id type.
 */
namespace HomePatrol_Sentinel
{
    #region AvoidItem
    public class AvoidItem : CheckBoxItem
    {
        internal AvoidItem(SntlDB_Node owner) 
            : base(owner, "Avoid", false)
        {
            table = AvoidingList.GetParameterTable();
        }
    }

    public class DepartmentAvoidItem : AvoidItem
    {
        public DepartmentAvoidItem(SntlDB_Node owner)
            : base(owner)
        {
        }

        public override bool IsActive()
        {
            // This variant starts inactive, so it is hidden on every non-department node. On a
            // department it shows for any Id type except UGroupId.
            bool Active = false;

            if (owner.Sdbn_Level == SDBN_LEVEL.Department)
            {
                Active = (owner.MyId.IdType != ID_TYPE.UGroupId);
            }

            return Active;
        }
    }
    #endregion
}
