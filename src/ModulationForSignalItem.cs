/*
 * Defines a Modulation list option with choices from ModulationForSignalList, plus a department
 * variant that shows it only for some site-based departments.
 */
namespace HomePatrol_Sentinel
{
    #region ModulationForSignalItem
    public class ModulationForSignalItem : ListItem
    {
        public ModulationForSignalItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "Modulation";
            DefaultIndex = 0;

            table = ModulationForSignalList.GetParameterTable();
        }
    }

    public class DepartmentModulationItem : ModulationForSignalItem
    {
        public DepartmentModulationItem(SntlDB_Node owner)
            : base(owner)
        {
        }

        public override bool IsActive()
        {
            bool Active = true;

            if (owner.Sdbn_Level == SDBN_LEVEL.Department)
            {
                Active = false;
                // On a department node the option is active only for a site Id whose system type
                // is none of Analog, P25X2_TDMA or P25OneFrequency. For example, a site-Id
                // department on an Analog system stays hidden, while nodes at every other level
                // keep the option active.
                if ((owner.MyId.IdType == ID_TYPE.SiteId)
                    && (owner.SystemTypes != SystemTypes.Analog)
                    && (owner.SystemTypes != SystemTypes.P25X2_TDMA)
                    && (owner.SystemTypes != SystemTypes.P25OneFrequency))
                    Active = true;
            }

            return Active;
        }
    }
    #endregion
}
